// Part of the headless stand-in for Unity: SceneManager; scene X is a root object X carrying the MonoBehaviour class X, loaded at the end of the frame.
using UnityEngine.Events;

namespace UnityEngine.SceneManagement;

public enum LoadSceneMode { Single, Additive }

public struct Scene
{
	readonly string n;
	internal Scene(string name) => n = name;
	public string name => n ?? "";
	public bool IsValid() => n != null;
}

public static class SceneManager
{
	internal static Scene active = new Scene("");
	public static event UnityAction<Scene, LoadSceneMode> sceneLoaded;
	public static Scene GetActiveScene() => active;
	public static void LoadScene(string sceneName) => LoadScene(sceneName, LoadSceneMode.Single);
	public static void LoadScene(string sceneName, LoadSceneMode mode) { Engine.pendingScene = sceneName; Engine.pendingMode = mode; }
	public static AsyncOperation LoadSceneAsync(string sceneName) { LoadScene(sceneName); return Engine.pendingOp = new AsyncOperation(); }
	internal static void Loaded(LoadSceneMode mode) => sceneLoaded?.Invoke(active, mode);
}
