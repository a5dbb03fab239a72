// Stand-in for the Unity engine's scene loading: a load drops every object that DontDestroyOnLoad
// did not keep.
using System;

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
    }

    public enum LoadSceneMode{Single}

    public static class SceneManager
    {
        public static event Action<Scene,LoadSceneMode> sceneLoaded;

        public static void LoadScene(string sceneName){
            GameObject.live.RemoveAll(g=>!g.kept);
            Time.levelLoaded=DateTime.Now;
            sceneLoaded?.Invoke(new Scene(),LoadSceneMode.Single);
        }
    }
}
