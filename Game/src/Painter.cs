/*
 * Paints freehand strokes into a RenderTexture shown by this object's RawImage and mirrors them
 * over the network. Mouse input in Update feeds OnBrushStarted, OnBrushMoved and OnBrushEnded,
 * which append pixel points to _points and send the same events with coordinates divided by the
 * canvas size; the packet overloads scale them back and replay them without resending. Each frame
 * Update smooths the pending points into quadratic curves, turns them into feathered triangle
 * strips with round end caps, and draws them at once with GL, while whole strokes queued through
 * Brush are drawn ten per frame. Finished local strokes are snapshotted into a short undo list
 * that Undo and Redo paint back onto the canvas. Initialize must run first; until then Update
 * returns early.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using network;

public class Painter : MonoBehaviour
{
    /// <summary>
    /// At most this many canvas snapshots are kept; index 0 is the newest, so with 3 there can be
    /// two undo steps.
    /// </summary>
    private const int UNDO_TEXTURES = 3;
    /// <summary>
    /// Width in pixels of the fading fringe drawn outside every line edge and cap; also the minimum
    /// distance between successive local points in OnBrushMoved.
    /// </summary>
    private const float OVERDRAW = 1.5f;

    public Texture2D circleBrush;
    public Texture2D whiteTexture;

    /// <summary>
    /// Vector2.zero in dragStart means no drag is in progress, so after a press outside the canvas
    /// the following hold and release frames are ignored.
    /// </summary>
    Vector2 dragStart;
    Vector2 dragEnd;

    public Tool tool;
    public enum Tool
    {
        NONE,
        BRUSH,
        ERASER
    }

    public Color color = Color.green;

    /// <summary>
    /// A whole stroke queued by Brush, in canvas pixels, drawn later by Update as a standalone line
    /// with its own tool, color and width.
    /// </summary>
    public struct RemoteStroke
    {
        public List<Vector2> points;
        public Tool tool;
        public Color color;
        public float lineWidth;
    }
    List<RemoteStroke> _remoteStrokes = new List<RemoteStroke>();
    /// <summary>
    /// Number of queued strokes not yet drawn; Update removes up to ten per frame.
    /// </summary>
    public int remoteStrokes { get { return _remoteStrokes.Count; } }
        
    /// <summary>
    /// The canvas that every draw, clear, fill, undo and redo writes to; null until Initialize
    /// runs.
    /// </summary>
    RenderTexture _texture;
    /// <summary>
    /// Single dynamic mesh reused for every triangle batch and end cap; each draw clears and
    /// refills it.
    /// </summary>
    Mesh _mesh;

    public Material brushMaterial;
    public Material eraserMaterial;
    public Material undoMaterial;

    float _canvasWidth;
    float _canvasHeight;
    /// <summary>
    /// Scale for the eraser stamp size; Initialize sets it to 1, so the stamp stays 50 by 50
    /// pixels.
    /// </summary>
    float _canvasRatio;

    /// <summary>
    /// Copies the canvas into a new Texture2D by reading pixels while the canvas is the active
    /// render target. Every read allocates a fresh texture that the caller then owns and must
    /// destroy, as CaptureCanvas does when a snapshot falls off the undo list.
    /// </summary>
    public Texture2D texture
    {
        get
        {
            RenderTexture.active = _texture;
            Texture2D t = new Texture2D(_texture.width, _texture.height, TextureFormat.ARGB32, false);
            t.ReadPixels(new Rect(0, 0, _texture.width, _texture.height), 0, 0);
            t.Apply();
            RenderTexture.active = null;

            return t;
        }
    }

    /// <summary>
    /// Snapshots with the newest at index 0; _undoCursor is the index of the snapshot the canvas
    /// currently shows, so Undo moves it up and Redo moves it down.
    /// </summary>
    List<Texture2D> _undoTextures = new List<Texture2D>();
    int _undoCursor = 0;
    /// <summary>
    /// With three snapshots, cursor 0 and 1 can undo and cursor 2 cannot; a single snapshot, as
    /// right after Initialize, leaves nothing to undo.
    /// </summary>
    public bool canUndo
    {
        get
        {
            // check that next undo level has been init'ed (except for current state at cursor = 0)
            return !(_undoCursor >= (_undoTextures.Count - 1));
        }
    }
    public bool canRedo
    {
        get
        {
            // check that previous undo level has been init'ed (down to current state at cursor = 0)
            return _undoCursor >= 1;
        }
    }

    public bool undoEnabled;
    /// <summary>
    /// Set on local mouse-up; Update takes the snapshot only once the stroke's last points have
    /// been drawn.
    /// </summary>
    bool _needCapture;
    public bool ignorePopups;
    public bool touchEnabled = true;
    public UnityEngine.Events.UnityEvent onBrushStarted;

    /// <summary>
    /// Another painter whose Update this one calls by hand while that painter is inactive, since
    /// Unity does not call Update on it then.
    /// </summary>
    public Painter previewPainter;

    public static Rect sourceRect = new Rect(0, 0, 50, 50);

    /// <summary>
    /// Sizes the canvas to the rect in local units, so a 400 by 300 rect gives a 400 by 300 pixel
    /// texture, clears it to transparent white and stores that blank canvas as the first undo
    /// snapshot.
    /// </summary>
    public void Initialize()
    {
        _mesh = new Mesh();
        _mesh.MarkDynamic();

        RawImage img = GetComponent<RawImage>();
        RectTransform rtf = transform as RectTransform;
        _canvasWidth = rtf.rect.size.x;
        _canvasHeight = rtf.rect.size.y;
        _canvasRatio = 1;

        _texture = new RenderTexture((int)(_canvasWidth), (int)(_canvasHeight), 0, RenderTextureFormat.ARGB32);
        img.texture = _texture;
        _texture.DiscardContents();
        _texture.MarkRestoreExpected();
        RenderTexture.active = _texture;
        GL.Clear(false, true, new Color(1, 1, 1, 0));
        RenderTexture.active = null;

        _undoTextures.Add(texture);
    }

    /// <summary>
    /// Each frame handles local mouse input, draws pending remote strokes and the local line's new
    /// points, drives an inactive preview painter and takes an undo snapshot after a finished
    /// stroke. Nothing happens while the network client is disconnected or before Initialize.
    /// </summary>
    void Update()
    {
        if (!EdgeClient.Get().connected)
            return;

        if (_texture == null)
            return;

        if (touchEnabled && (ignorePopups || !MyGameManager.Get().isPopupOpening))
        {
            RectTransform rtf = transform as RectTransform;
            Vector2 localPoint;
            // If the mouse ray cannot be mapped onto the rect's plane, the whole frame is skipped,
            // including drawing and undo capture.
            if (!RectTransformUtility.ScreenPointToLocalPointInRectangle(rtf, Input.mousePosition, Camera.main, out localPoint))
                return;

            if (Input.GetKeyDown("mouse 0"))
            {
                UnityEngine.EventSystems.PointerEventData ped = new UnityEngine.EventSystems.PointerEventData(UnityEngine.EventSystems.EventSystem.current);
                ped.position = Input.mousePosition;
                List<UnityEngine.EventSystems.RaycastResult> hits = new List<UnityEngine.EventSystems.RaycastResult>();
                // Only a press whose topmost UI raycast hit is this object starts a stroke, so UI
                // lying on top blocks painting; otherwise the rest of this frame is skipped.
                UnityEngine.EventSystems.EventSystem.current.RaycastAll(ped, hits);

                bool mine = false;
                if (hits.Count > 0)
                {
                    UnityEngine.EventSystems.RaycastResult res = hits[0];
                    if (res.gameObject == this.gameObject)
                        mine = true;
                }
                if (!mine)
                    return;

                Rect r = rtf.rect;
                // Zeroing the origin makes the test cover 0 to width and 0 to height in local
                // units, which matches the canvas only when the rect's pivot sits at its
                // lower-left corner; the pixel matrix in the drawing step relies on the same
                // layout.
                r.x = r.y = 0;
                if (r.Contains(localPoint))
                {
                    dragStart = dragEnd = localPoint;
                    OnBrushStarted(dragStart, true);
                }
                else
                    dragStart = Vector3.zero;
            }

            // While the button is held, every frame's pointer position goes to OnBrushMoved, which
            // drops positions that moved less than OVERDRAW.
            if (Input.GetKey("mouse 0") && dragStart != Vector2.zero)
            {
                dragEnd = localPoint;
                OnBrushMoved(dragEnd, true);
            }

            if (Input.GetKeyUp("mouse 0"))
            {
                if (dragStart != Vector2.zero)
                {
                    OnBrushEnded(localPoint, true);

                    // The snapshot is deferred to the bottom of Update, after the end point has
                    // been drawn.
                    _needCapture = true;
                    dragStart = dragEnd = Vector2.zero;
                }
            }
        }
        else if (_remoteStrokes.Count != 0)
        {
            // When input is off or a popup blocks it, the drawing sound keeps playing while queued
            // strokes remain.
            if (!AudioController.IsPlaying("drawing"))
                AudioController.Play("drawing");
        }


        // More than two points means CalculateSmoothLinePoints has at least one new triple to draw
        // for the local line.
        if (_points.Count > 2 || _remoteStrokes.Count != 0)
        {
            RenderTexture.active = _texture;
            GL.PushMatrix();
            GL.LoadIdentity();
            // Pixel projection with its origin at the lower-left, so point coordinates in canvas
            // pixels map straight to texels.
            GL.LoadPixelMatrix(0, _canvasWidth, 0, _canvasHeight);

            // Remote strokes reuse the join state and width fields of the local line, so these are
            // saved here and restored afterwards, letting the local line keep joining onto its
            // previous segment next frame.
            bool prevConnectingLine = _connectingLine;
            bool finishingLine = _finishingLine;
            Vector2 prevCC = prevC;
            Vector2 prevDD = prevD;
            Vector2 prevGG = prevG;
            Vector2 prevII = prevI;
            float thicknessTmp = lineWidth;
            int performed = 0;
            foreach (RemoteStroke s in _remoteStrokes)
            {
                // Each queued stroke is drawn whole, as a fresh line that gets end caps at both
                // ends.
                List<Vector2> points = CalculateSmoothLinePoints(s.points);
                if (points != null)
                {
                    _connectingLine = false;
                    _finishingLine = true;
                    lineWidth = s.lineWidth;
                    if (s.tool == Tool.BRUSH)
                    {
                        DrawLines(points, s.color);
                    }
                    else if (s.tool == Tool.ERASER)
                    {
                        foreach (Vector2 p in points)
                            DrawEraser(p);
                    }
                }

                // At most ten queued strokes are drawn per frame; the rest wait for later frames.
                if (++performed >= 10)
                    break;
            }
            if (performed > 0)
                _remoteStrokes.RemoveRange(0, performed);

            _connectingLine = prevConnectingLine;
            _finishingLine = finishingLine;
            prevC = prevCC;
            prevD = prevDD;
            prevG = prevGG;
            prevI = prevII;
            lineWidth = thicknessTmp;

            // Trims _points to its last two entries, so the next frame's curve continues from
            // where this one stopped.
            List<Vector2> linePoints = CalculateSmoothLinePoints(_points);
            if (linePoints != null)
            {
                if (tool == Tool.BRUSH)
                {
                    DrawLines(linePoints, color);
                }
                else if (tool == Tool.ERASER)
                {
                    foreach (Vector2 p in linePoints)
                        DrawEraser(p);
                }
            }

            GL.PopMatrix();
            RenderTexture.active = null;
        }

        if (previewPainter && !previewPainter.isActiveAndEnabled)
        {
            previewPainter.Update();
        }

        // capture current canvas when no new lines are assigned
        if (undoEnabled && _needCapture && _points.Count <= 2)
            CaptureCanvas();
    }

    /// <summary>
    /// Stores the current canvas as the newest snapshot. Redo states, the indices below the cursor,
    /// are destroyed first, so a new stroke after an undo discards them. Example: three snapshots
    /// with cursor 1 lose index 0, gain the new one at 0 and end as three with cursor 0.
    /// </summary>
    void CaptureCanvas()
    {
        _needCapture = false;

        if (_undoCursor > 0)
        {
            for (int i = 0; i < _undoCursor; ++i)
            {
                Destroy(_undoTextures[i]);
            }
            _undoTextures.RemoveRange(0, _undoCursor);
        }
        _undoCursor = 0;
        _undoTextures.Insert(0, texture);

        // Oldest snapshots at the end are destroyed until only UNDO_TEXTURES remain.
        while (_undoTextures.Count > UNDO_TEXTURES)
        {
            int last = _undoTextures.Count - 1;
            Destroy(_undoTextures[last]);
            _undoTextures.RemoveAt(last);
        }
    }

    /// <summary>
    /// Turns each run of three points into a quadratic Bézier from the midpoint of the first pair
    /// to the midpoint of the second, with the middle point as control, so neighbouring curves meet
    /// at shared midpoints. Returns the shared _smoothedPoints buffer, valid only until the next
    /// call, or null for two or fewer points, and trims the input list to its last two points.
    /// </summary>
    List<Vector2> CalculateSmoothLinePoints(List<Vector2> points)
    {

        if (points.Count > 2)
        {
            // Quadratic curve between the midpoints of neighbouring segments
            _smoothedPoints.Clear();
            for (int i = 2; i < points.Count; i++)
            {
                Vector2 p0 = points[i - 2];
                Vector2 p1 = points[i - 1];
                Vector2 p2 = points[i];

                Vector2 sp = (p1 + p0) * 0.5f;
                Vector2 sp3 = (p2 + p1) * 0.5f;
                const int locusPixel = 2;
                float distance = (sp - sp3).magnitude;
                // Samples per curve are the midpoint distance over 2 pixels, floored and clamped
                // to 4..16. A 10-pixel gap gives 5 samples at t = 0, 0.2, 0.4, 0.6, 0.8, then sp3
                // is added as the endpoint; a 3-pixel gap gives 4 and a 50-pixel gap gives 16.
                int locus = (int)Mathf.Min(16, Mathf.Max(Mathf.Floor(distance / locusPixel), 4));
                float percent = 0;
                float fx = 1.0f / locus;
                for (int j = 0; j < locus; ++j)
                {
                    Vector2 b = sp * Mathf.Pow((1 - percent), 2) + p1 * 2 * (1 - percent) * percent + sp3 * percent * percent;
                    _smoothedPoints.Add(b);
                    percent += fx;
                }
                _smoothedPoints.Add(sp3);
            }

            // Clean spliced points.
            int drawSize = 2;
            // Keeping the last two points lets the next added point form a new triple with them.
            points.RemoveRange(0, points.Count - drawSize);
            return _smoothedPoints;
        }
        return null;
    }

    /// <summary>
    /// Appends one triangle as three unshared vertices at depth Z; C's own z is ignored.
    /// </summary>
    void ADD_TRIANGLE(List<Vector3> vertices, Vector2 A, Vector2 B, Vector3 C, float Z)
    {
        vertices.AddRange(new Vector3[] { new Vector3(A.x, A.y, Z), new Vector3(B.x, B.y, Z), new Vector3(C.x, C.y, Z) });
    }

    /// <summary>
    /// Reusable buffers; _circlesPoints holds pairs of points that FillLineTriangles turns into end
    /// caps.
    /// </summary>
    List<Vector2> _smoothedPoints = new List<Vector2>();
    List<Vector2> _circlesPoints = new List<Vector2>();
    List<Vector3> _vertices = new List<Vector3>();
    List<int> _indices = new List<int>();
    List<float> _sharePoints = new List<float>();
    /// <summary>
    /// Pending points of the live line in canvas pixels; local input and the BrushStarted,
    /// BrushMoved and BrushEnded packet handlers all feed it.
    /// </summary>
    List<Vector2> _points = new List<Vector2>();

    [System.NonSerialized]
    public float lineWidth = 1.0f;
    /// <summary>
    /// End corners of the last drawn segment and of its fringe, kept across calls so the next
    /// segment starts exactly where the previous one ended.
    /// </summary>
    Vector2 prevC, prevD, prevG, prevI;
    /// <summary>
    /// _connectingLine means the line already has drawn segments for the next call to continue;
    /// _finishingLine means the end point has arrived and an end cap is due.
    /// </summary>
    bool _connectingLine;
    bool _finishingLine;
    /// <summary>
    /// Builds 18 vertices per segment: a quad of two triangles reaching half of lineWidth to each
    /// side, and four fringe triangles OVERDRAW wide outside both long edges, which
    /// FillLineTriangles colors to fade out. Segments shorter than 0.0001 are skipped.
    /// </summary>
    void DrawLines(List<Vector2> linePoints, Color color)
    {
        _vertices.Clear();
        _circlesPoints.Clear();

        int size = linePoints.Count;
        Vector2 currentPoint = linePoints[0];
        float thicknessNew = lineWidth;

        for (int i = 1; i < size; i++)
        {
            Vector2 next = linePoints[i];
            Vector2 vNext = next - currentPoint;

            // prevent divide 0 -> NaN vertices
            if (vNext.magnitude < 0.0001f)
                continue;

            Vector2 vecVCP = new Vector2(-vNext.y, vNext.x).normalized;
            Vector2 C = currentPoint + vecVCP * thicknessNew / 2;
            Vector2 D = currentPoint - vecVCP * thicknessNew / 2;
            Vector2 G = next + vecVCP * thicknessNew / 2;
            Vector2 I = next - vecVCP * thicknessNew / 2;

            // After the first segment, the start corners are the previous segment's end corners,
            // closing gaps at bends. The first segment of a new line instead queues a start cap;
            // the pair (next, start) makes the cap face backwards from the start point.
            if (_connectingLine || _vertices.Count > 0)
            {
                C = prevC;
                D = prevD;
            }
            else if (_vertices.Count == 0)
            {
                _circlesPoints.Add(next);
                _circlesPoints.Add(linePoints[i - 1]);
            }
            ADD_TRIANGLE(_vertices, C, D, G, 1);
            ADD_TRIANGLE(_vertices, D, G, I, 1);

            prevD = I;
            prevC = G;
            // The last segment of a finishing line queues the end cap, facing forward at the final
            // point.
            if (_finishingLine && i == (size - 1))
            {
                _circlesPoints.Add(linePoints[i - 1]);
                _circlesPoints.Add(next);
                _finishingLine = false;
            }
            currentPoint = next;

            Vector2 C2 = C + vecVCP * OVERDRAW;
            Vector2 D2 = D - vecVCP * OVERDRAW;
            Vector2 G2 = G + vecVCP * OVERDRAW;
            Vector2 I2 = I - vecVCP * OVERDRAW;

            // Checked after this segment's six core vertices were added, so a count of 6 means
            // this is still the first segment and it keeps its own fringe corners.
            if (_connectingLine || _vertices.Count > 6)
            {
                C2 = prevG;
                D2 = prevI;
            }
            prevG = G2;
            prevI = I2;

            ADD_TRIANGLE(_vertices, C2, C, G2, 1);
            ADD_TRIANGLE(_vertices, C, G2, G, 1);
            ADD_TRIANGLE(_vertices, D, D2, I, 1);
            ADD_TRIANGLE(_vertices, D2, I, I2, 1);
        }
        // A tap, where every point coincided and no segment was built, becomes a dot made of two
        // opposite half-disc caps.
        if (_finishingLine && _vertices.Count == 0)
        {
            FillLineEndPointAt(currentPoint, Vector2.one, lineWidth * 0.5f, color); // 45 degree
            FillLineEndPointAt(currentPoint, -Vector2.one, lineWidth * 0.5f, color); // 45 degree
        }
        FillLineTriangles(_vertices.ToArray(), new Color[_vertices.Count], _vertices.Count, color);

        // Marks the line as started so the next frame's call joins onto prevC and prevD.
        if (_vertices.Count > 0)
            _connectingLine = true;
    }

    /// <summary>
    /// Draws a half-disc of the given radius on center that bulges toward aLineDir, with a fringe
    /// OVERDRAW wide fading to transparent. Angles run from +y toward +x as (sin, cos); the arc
    /// starts at the left normal of aLineDir and sweeps clockwise through pi in 31 steps. Each step
    /// writes 9 vertices: the wedge at z 1 and two fringe triangles at z 2 whose outer vertices
    /// have alpha 0.
    /// </summary>
    void FillLineEndPointAt(Vector2 center, Vector2 aLineDir, float radius, Color color)
    {
        int countSegments = 32;
        Vector3[] vertices = new Vector3[countSegments * 9];
        Color[] colors = new Color[countSegments * 9];
        float angleDiff = Mathf.PI / (countSegments - 1);

        // M dot N = m*n*|cos(rad)|
        Vector2 n = new Vector2(-aLineDir.y, aLineDir.x);
        // Acos gives the normal's angle from +y in 0..pi, and the sign of its x part extends it to
        // the other half. With Vector2.one the normal is (-1, 1) and rad is 0; with -Vector2.one
        // it is (1, -1) and rad is pi, so the two calls cover a full circle.
        float rad = Mathf.Acos(Vector2.Dot(n, new Vector2(0, 1)));
        float dot2 = Vector2.Dot(n, new Vector2(1, 0));
        if (dot2 < 0)
            rad *= -1;

        Vector2 current = center;
        Vector2 currentCircleDir = new Vector2(Mathf.Sin(0), Mathf.Cos(0));
        for (int i = 0; i < countSegments; i++)
        {
            Vector2 nextCircleDir = new Vector2(Mathf.Sin(rad), Mathf.Cos(rad));
            Vector2 nextCircleVtx = new Vector2(center.x + radius * nextCircleDir.x, center.y + radius * nextCircleDir.y);
            vertices[i * 9] = center;
            vertices[i * 9 + 1] = current;
            vertices[i * 9 + 2] = nextCircleVtx;
            for (int j = 0; j < 9; j++)
            {
                vertices[i * 9 + j].z = (j < 3) ? 1.0f : 2.0f;
                colors[i * 9 + j] = color;
            }
            vertices[i * 9 + 3] = current + currentCircleDir * OVERDRAW;
            colors[i * 9 + 3].a = 0;
            vertices[i * 9 + 4] = current;
            vertices[i * 9 + 5] = nextCircleVtx + nextCircleDir * OVERDRAW;
            colors[i * 9 + 5].a = 0;
            vertices[i * 9 + 6] = current;
            vertices[i * 9 + 7] = nextCircleVtx;
            vertices[i * 9 + 8] = nextCircleVtx + nextCircleDir * OVERDRAW;
            colors[i * 9 + 8].a = 0;
            current = nextCircleVtx;
            currentCircleDir = nextCircleDir;

            rad += angleDiff;
        }

        _mesh.Clear();
        _mesh.vertices = vertices;
        _mesh.colors = colors;
        _mesh.triangles = GenerateTriangles(vertices.Length);

        // Each batch is drawn once with each of the first two passes of brushMaterial.
        brushMaterial.SetPass(0);
        Graphics.DrawMeshNow(_mesh, Matrix4x4.identity);

        brushMaterial.SetPass(1);
        Graphics.DrawMeshNow(_mesh, Matrix4x4.identity);
    }

    /// <summary>
    /// Returns indices 0 to vertices-1 in order, since every triangle has its own three vertices.
    /// The list is cached in _indices and only ever grown, with smaller requests served as a
    /// leading slice; vertices is expected to be a multiple of 3.
    /// </summary>
    int[] GenerateTriangles(int vertices)
    {
        if (_indices.Count == vertices)
            return _indices.ToArray();
        else if (_indices.Count > vertices)
            return Utility.SubArray(_indices.ToArray(), 0, vertices);

        for (int i = _indices.Count/3; i < vertices/3; ++i)
        {
            _indices.AddRange(new int[] { i * 3 + 0, i * 3 + 1, i * 3 + 2 });
        }
        return _indices.ToArray();
    }

    /// <summary>
    /// Colors DrawLines' vertices in 18-vertex blocks matching its layout: six solid core vertices,
    /// then fringe triangles with inner corners at full color and outer corners at alpha 0. It then
    /// draws them in chunks and finally draws the queued end caps.
    /// </summary>
    void FillLineTriangles(Vector3[] vertices, Color[] colors, int count, Color color)
    {
        if (count == 0)
            return;

        Color alpha = color;
        Color transparent = color;
        transparent.a = 0;
        float thicknessNew = lineWidth;
        for (int i = 0; i < count / 18; i++)
        {
            for (int j = 0; j < 6; j++)
                colors[i * 18 + j] = color;
            colors[i * 18 + 6] = transparent;
            colors[i * 18 + 7] = alpha;
            colors[i * 18 + 8] = transparent;
            colors[i * 18 + 9] = alpha;
            colors[i * 18 + 10] = transparent;
            colors[i * 18 + 11] = alpha;
            colors[i * 18 + 12] = alpha;
            colors[i * 18 + 13] = transparent;
            colors[i * 18 + 14] = alpha;
            colors[i * 18 + 15] = transparent;
            colors[i * 18 + 16] = alpha;
            colors[i * 18 + 17] = transparent;
        }

        // 64998 is a multiple of 18 below the 65535-vertex limit of meshes with 16-bit indices, so
        // no segment is split across chunks. With exactly 64998 vertices, chunks is 2 and the
        // empty second chunk is skipped.
        const int CHUNK = 64998;
        int chunks = vertices.Length / CHUNK + 1;
        for (int j = 0; j < chunks; ++j)
        {
            int size = System.Math.Min(vertices.Length - j * CHUNK, CHUNK);
            if (size == 0)
                continue;

            _mesh.Clear();
            _mesh.vertices = Utility.SubArray(vertices, j * CHUNK, size);
            _mesh.colors = Utility.SubArray(colors, j * CHUNK, size);
            _mesh.triangles = GenerateTriangles(size);

            brushMaterial.SetPass(0);
            Graphics.DrawMeshNow(_mesh, Matrix4x4.identity);

            brushMaterial.SetPass(1);
            Graphics.DrawMeshNow(_mesh, Matrix4x4.identity);
        }

        for (int i = 0; i < _circlesPoints.Count / 2; i++)
        {
            // Each pair is a far point and a cap point; the cap faces from the far point toward
            // the cap point.
            Vector2 end = _circlesPoints[i * 2];
            Vector2 curr = _circlesPoints[i * 2 + 1];
            Vector2 dir = (curr - end).normalized;
            FillLineEndPointAt(curr, dir, thicknessNew * 0.5f, color);
        }

        _circlesPoints.Clear();
    }

    /// <summary>
    /// Queues a stroke received from another painter.
    /// </summary>
    /// <param name="points">Points.</param>
    /// <param name="color">Color.</param>
    /// <param name="tool">Tool.</param>
    /// <param name="lineWidth">Line width.</param>
    public void Brush(List<float> points, Color color, int tool, float lineWidth)
    {
        // Expects x,y pairs as fractions of the canvas size, as the senders produce them; 0.5,
        // 0.25 on a 400 by 300 canvas becomes (200, 75).
        List<Vector2> _tmpPoints = new List<Vector2>();
        for (int i = 0; i < points.Count; i += 2)
        {
            _tmpPoints.Add(new Vector2(points[i] * _canvasWidth, points[i + 1] * _canvasHeight));
        }

        var stroke = new RemoteStroke();
        stroke.points = _tmpPoints;
		stroke.color = color;				
        stroke.tool = (Tool)tool;
        stroke.lineWidth = lineWidth;
        _remoteStrokes.Add(stroke);
    }

    void DrawEraser(Vector2 last)
    {
        // Stamps circleBrush with eraserMaterial in a 50-pixel square centered on the point,
        // scaled by _canvasRatio.
        Graphics.DrawTexture(new Rect(last.x - 25 * _canvasRatio, last.y - 25 * _canvasRatio, 50 * _canvasRatio, 50 * _canvasRatio), circleBrush, eraserMaterial);
    }

    void StartNewLineFrom(Vector2 pt)
    {
        _connectingLine = false;
        _finishingLine = false;
        AddPoint(pt);
    }

    void AddPoint(Vector2 pt)
    {
        _points.Add(pt);
    }

    void EndLineAt(Vector2 pt)
    {
        _points.Add(pt);
        _finishingLine = true;
    }

    /// <summary>
    /// Adds the start point three times so the first triple is drawn at once and the curves begin
    /// exactly at the start; the next point p forms a triple whose first midpoint is the start
    /// itself.
    /// </summary>
    public void OnBrushStarted(Vector2 pt, bool sendPacket = true)
    {
        _points.Clear();

        StartNewLineFrom(pt);
        AddPoint(pt);
        AddPoint(pt);
        
        if (this.gameObject.activeSelf)
            AudioController.Play("drawing");

        // Coordinates go out as fractions of the canvas so a receiving painter of another size
        // scales them to its own pixels.
        if (sendPacket)
        {
            Packet pkt = new Packet();

            BrushStarted l = new BrushStarted();
            l.points.Add(pt.x / _canvasWidth);
            l.points.Add(pt.y / _canvasHeight);
            l.color = (int)Utility.ToColor(color);
            l.tool = (int)tool;
            l.lineWidth = lineWidth;

            pkt.type = Packet.Type.BrushStarted;
            Utility.AppendValue(pkt, l);

            EdgeClient.Get().SendPacket(pkt);
        }

        if (onBrushStarted != null)
            onBrushStarted.Invoke();
    }

    /// <summary>
    /// Applies the sender's tool, width and color before starting, and passes false so the received
    /// event is not sent again.
    /// </summary>
    public void OnBrushStarted(BrushStarted l)
    {
        tool = (Tool)l.tool;
        lineWidth = l.lineWidth;
        color = Utility.ColorFrom(l.color);

        Vector2 pt = new Vector2(l.points[0] * _canvasWidth, l.points[1] * _canvasHeight);
        OnBrushStarted(pt, false);
    }

    public void OnBrushMoved(Vector2 pt, bool sendPacket = true)
    {
        if (sendPacket)
        {
            // Only local moves are thinned: points closer than OVERDRAW to the last one are
            // dropped before sending, while received points are always kept.
            if (_points.Count > 0 && (pt - _points[_points.Count - 1]).magnitude < OVERDRAW)
                return;
        }

        if (this.gameObject.activeSelf)
        {
            if (!AudioController.IsPlaying("drawing"))
                AudioController.Play("drawing");
        }

        AddPoint(pt);

        if (sendPacket)
        {
            Packet pkt = new Packet();

            BrushMoved l = new BrushMoved();
            l.points.Add(pt.x / _canvasWidth);
            l.points.Add(pt.y / _canvasHeight);

            pkt.type = Packet.Type.BrushMoved;
            Utility.AppendValue(pkt, l);

            EdgeClient.Get().SendPacket(pkt);
        }
    }

    public void OnBrushMoved(BrushMoved l)
    {
        Vector2 pt = new Vector2(l.points[0] * _canvasWidth, l.points[1] * _canvasHeight);
        OnBrushMoved(pt, false);
    }

    public void OnBrushEnded(Vector2 pt, bool sendPacket = true)
    {
        // Adds the final point and flags the line as finishing, so the next draw adds its end cap.
        EndLineAt(pt);

        if (sendPacket)
        {
            Packet pkt = new Packet();

            BrushEnded l = new BrushEnded();
            l.points.Add(pt.x / _canvasWidth);
            l.points.Add(pt.y / _canvasHeight);

            pkt.type = Packet.Type.BrushEnded;
            Utility.AppendValue(pkt, l);

            EdgeClient.Get().SendPacket(pkt);
        }
    }

    public void OnBrushEnded(BrushEnded l)
    {
        Vector2 pt = new Vector2(l.points[0] * _canvasWidth, l.points[1] * _canvasHeight);
        OnBrushEnded(pt, false);
    }

    /// <summary>
    /// Drops queued remote strokes and clears the canvas to transparent white; the undo snapshots
    /// and the live line's points stay as they are.
    /// </summary>
    public void ClearCanvas()
    {
        _remoteStrokes.Clear();

        if (_texture == null)
            return;

        _texture.DiscardContents();
        _texture.MarkRestoreExpected();
        RenderTexture.active = _texture;
        GL.Clear(false, true, new Color(1, 1, 1, 0));
        RenderTexture.active = null;
    }

    public void SetBrush()
    {
        tool = Tool.BRUSH;
    }

    public void SetEraser()
    {
        tool = Tool.ERASER;
    }

    /// <summary>
    /// Fills the canvas with a color.
    /// </summary>
    /// <param name="color">The fill color.</param>
    public void Fill(Color32 color)
    {
        _remoteStrokes.Clear();

        if (_texture == null)
            return;

        _texture.DiscardContents();
        _texture.MarkRestoreExpected();
        RenderTexture.active = _texture;
        GL.Clear(false, true, color);
        RenderTexture.active = null;
    }

    /// <summary>
    /// Undo this instance previous draw or erase.
    /// </summary>
    public void Undo()
    {
        if (!canUndo)
            return;

        _undoCursor++;

        _texture.DiscardContents();
        _texture.MarkRestoreExpected();
        RenderTexture.active = _texture;
        GL.PushMatrix();
        GL.LoadIdentity();
        GL.LoadPixelMatrix(0, _texture.width, _texture.height, 0);

        GL.Clear(false, true, new Color(1, 1, 1, 0));
        Graphics.DrawTexture(new Rect(0, 0, _texture.width, _texture.height), _undoTextures[_undoCursor], undoMaterial);

        GL.PopMatrix();
        RenderTexture.active = null;
    }

    /// <summary>
    /// Redo this instance previous draw or erase.
    /// </summary>
    public void Redo()
    {
        if (_texture == null)
            return;

        if (!canRedo)
            return;

        _undoCursor--;

        _texture.DiscardContents();
        _texture.MarkRestoreExpected();
        RenderTexture.active = _texture;
        GL.PushMatrix();
        GL.LoadIdentity();
        GL.LoadPixelMatrix(0, _texture.width, _texture.height, 0);

        GL.Clear(false, true, new Color(1, 1, 1, 0));
        Graphics.DrawTexture(new Rect(0, 0, _texture.width, _texture.height), _undoTextures[_undoCursor], undoMaterial);

        GL.PopMatrix();
        RenderTexture.active = null;
    }
}
