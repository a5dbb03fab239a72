// The start: a short host that does the Unity engine's part for the game's scripts. It builds the
// menu scene, runs the start-up hooks, then turns each line of standard input into one engine event.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

StartOptions options=MenuScene.Build();
foreach(MethodInfo method in typeof(StartOptions).Assembly.GetTypes().SelectMany(t=>t.GetMethods(BindingFlags.Static|BindingFlags.Public|BindingFlags.NonPublic))){
    if(method.GetCustomAttribute<RuntimeInitializeOnLoadMethodAttribute>()?.loadType==RuntimeInitializeLoadType.AfterSceneLoad){
        method.Invoke(null,null);
    }
}
Send("Start");
string line;
while((line=Console.ReadLine())!=null&&line!="quit"){
    string[] words=line.Split(' ',StringSplitOptions.RemoveEmptyEntries);
    switch(words.FirstOrDefault()){
        case "join": options.JoinButtonClicked(); break;
        case "reset": options.ResetButtonClicked(); break;
        case "top": options.TopButtonClicked(); break;
        case "show": options.ShowDelayed(); break;
        case "hide": options.HideDelayed(); break;
        case "start": options.StartGameInScene(); break;
        case "swipe":
            Input.mousePosition=new Vector3(0,0,0);
            Input.buttonDown=0;
            Frame();
            Input.mousePosition=new Vector3(800,0,0);
            Input.buttonUp=0;
            Frame();
            break;
        case "frame" when words.Length==2&&int.TryParse(words[1],out int frames):
            for(int i=0;i<frames;i++){
                Frame();
            }
            break;
        case "pause": Send("OnApplicationPause",true); break;
        case "resume": Send("OnApplicationPause",false); break;
        case "collide": Send("OnCollisionEnter2D",new Collision2D()); break;
        case "load" when words.Length==2: SceneManager.LoadScene(words[1]); break;
        default:
            Console.WriteLine("unknown command: "+line);
            continue;
    }
    Console.WriteLine($"state {Playing.mainSTATE} level {Playing.mainLevel} join {Playing.join}"
        +$" | reset '{options.txtMenuReset.text}' alpha {options.txtMenuReset.color.a:0.##} | top '{options.txtMenuTop.text}' alpha {options.txtMenuTop.color.a:0.##}"
        +$" | sprite {Array.IndexOf(options.materialsJoin,options.theImage.sprite)} alpha {options.theImage.color.a:0.##}"
        +$" | menu panel {(options.GetComponent<ShowPanels>().menuPanel.activeSelf?"active":"hidden")} | EventSystem {(GameObject.FindObjectOfType<EventSystem>()?"yes":"no")}");
}

// The engine delivers a message to every live object.
static void Send(string message,params object[] args){
    foreach(GameObject gameObject in GameObject.FindObjectsOfType<GameObject>()){
        gameObject.SendMessage(message,args);
    }
}

// One frame: every Update, then every OnGUI; the mouse's press or release lasts one frame.
static void Frame(){
    Send("Update");
    Send("OnGUI");
    Input.buttonDown=Input.buttonUp=-1;
}

// The menu scene as the scene file would hold it. It has no EventSystem: EventSystemChecker adds one on each later load.
public static class MenuScene
{
    public static StartOptions Build(){
        GameObject menu=new GameObject("Menu");
        menu.AddComponent<ShowPanels>().menuPanel=new GameObject("MenuPanel");
        StartOptions options=menu.AddComponent<StartOptions>();
        options.materialsJoin=new[]{new Sprite(),new Sprite(),new Sprite()};
        options.theImage=new GameObject("Image").AddComponent<UnityEngine.UI.Image>();
        options.theImage.sprite=options.materialsJoin[0];
        options.txtMenuReset=new GameObject("Reset").AddComponent<UnityEngine.UI.Text>();
        options.txtMenuTop=new GameObject("Top").AddComponent<UnityEngine.UI.Text>();
        menu.AddComponent<DontDestroy>();
        new GameObject("Playing").AddComponent<Playing>();
        new GameObject("Tile").AddComponent<cells>();
        return options;
    }
}
