/*
 * At startup, registers a scene-loaded handler. After each load, the handler looks for any active
 * EventSystem. If none is found, it creates one with a standalone input module that is forced
 * active.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class EventSystemChecker : MonoBehaviour
{
    [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.AfterSceneLoad)]
    public static void InitSceneCallback()
    {
        SceneManager.sceneLoaded+=SceneWasLoaded;
    }

    public static void SceneWasLoaded(Scene scene,LoadSceneMode mode)
    {
        // Assigning the component to a bool uses Unity's implicit object check, which is false
        // when FindObjectOfType finds nothing.
        bool eventSystemNow=FindObjectOfType<EventSystem>();
        if(eventSystemNow)//Exist
        {
        }else{//Not Exist
            GameObject tmpGameObj=new GameObject("EventSystem");
            tmpGameObj.AddComponent<EventSystem>();
            StandaloneInputModule tmpInputMod=tmpGameObj.AddComponent<StandaloneInputModule>();
            tmpInputMod.forceModuleActive=true;
        }
        
    }
}
