// Stand-in for the Unity engine, which can't run here: the members that the game's scripts, the
// example and the tests call. Google's sign-in and leaderboards (Social) get a plain stand-in.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public static T FindObjectOfType<T>() where T:Object{
            return FindObjectsOfType<T>().FirstOrDefault();
        }

        /// <summary>
        /// Searches every object in the live list, inactive ones included, which Unity's
        /// FindObjectsOfType leaves out.
        /// </summary>
        public static T[] FindObjectsOfType<T>() where T:Object{
            return GameObject.live.SelectMany(g=>new Object[]{g}.Concat(g.components)).OfType<T>().ToArray();
        }

        /// <summary>
        /// Takes only a GameObject here, so passing a component throws InvalidCastException, where
        /// Unity keeps the component's GameObject.
        /// </summary>
        public static void DontDestroyOnLoad(Object target){
            ((GameObject)target).kept=true;
        }

        /// <summary>
        /// Only null gives false here; Unity also gives false for an object that has been
        /// destroyed.
        /// </summary>
        public static implicit operator bool(Object exists){
            return !ReferenceEquals(exists,null);
        }
    }

    public class GameObject : Object
    {
        internal static List<GameObject> live=new List<GameObject>();
        internal List<Component> components=new List<Component>();
        internal bool kept=false;
        public bool activeSelf{get;private set;}=true;

        /// <summary>
        /// The name is dropped, unlike Unity, which keeps it on the object.
        /// </summary>
        public GameObject(string name){
            live.Add(this);
        }

        public void SetActive(bool value){
            activeSelf=value;
        }

        // Like the engine, calls the new component's Awake at once.
        public T AddComponent<T>() where T:Component,new(){
            // Only Awake runs here; Unity also calls OnEnable on the new component.
            T component=new T();
            component.gameObject=this;
            components.Add(component);
            component.Call("Awake");
            return component;
        }

        public T GetComponent<T>(){
            return components.OfType<T>().FirstOrDefault();
        }

        // Calls the method of that name, private or public, on each component that has one.
        public void SendMessage(string methodName,params object[] args){
            // A method that no component has is skipped silently, where Unity's SendMessage by
            // default logs an error.
            foreach(Component component in components.ToArray()){
                component.Call(methodName,args);
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject{get;internal set;}

        public T GetComponent<T>(){
            return gameObject.GetComponent<T>();
        }

        internal void Call(string methodName,params object[] args){
            GetType().GetMethod(methodName,BindingFlags.Instance|BindingFlags.Public|BindingFlags.NonPublic)?.Invoke(this,args);
        }
    }

    public class MonoBehaviour : Component
    {
    }

    public enum RuntimeInitializeLoadType{AfterSceneLoad}

    [AttributeUsage(AttributeTargets.Method)]
    public class RuntimeInitializeOnLoadMethodAttribute : Attribute
    {
        public RuntimeInitializeLoadType loadType;

        public RuntimeInitializeOnLoadMethodAttribute(RuntimeInitializeLoadType loadType){
            this.loadType=loadType;
        }
    }

    public struct Color
    {
        public float r,g,b,a;

        public Color(float r,float g,float b){
            this.r=r;
            this.g=g;
            this.b=b;
            a=1;
        }
    }

    public class Sprite : Object
    {
    }

    public class AudioClip : Object
    {
    }

    public class Collision2D
    {
    }

    public static class Time
    {
        internal static DateTime levelLoaded=DateTime.Now;

        /// <summary>
        /// Reads the wall clock, so the value grows even within one frame, where Unity's stays
        /// fixed for the frame.
        /// </summary>
        public static float timeSinceLevelLoad{
            get{return (float)(DateTime.Now-levelLoaded).TotalSeconds;}
        }
    }

    public struct Vector3
    {
        public float x,y,z;

        public Vector3(float x,float y,float z){
            this.x=x;
            this.y=y;
            this.z=z;
        }
    }

    // The host feeds the mouse: the button pressed or released in this frame (-1 for none), and where it is.
    public static class Input
    {
        public static int buttonDown=-1;
        public static int buttonUp=-1;
        public static Vector3 mousePosition;

        public static bool GetMouseButtonDown(int button){
            return button==buttonDown;
        }

        public static bool GetMouseButtonUp(int button){
            return button==buttonUp;
        }
    }

    public static class Random
    {
        private static System.Random random=new System.Random();

        public static int Range(int minInclusive,int maxExclusive){
            return random.Next(minInclusive,maxExclusive);
        }
    }

    public enum SystemLanguage{Arabic=1,Chinese=6,Dutch=9,French=14,German=15,Indonesian=20,Italian=21,Japanese=22,Korean=23,
        Portuguese=28,Russian=30,Spanish=34,Swedish=35,Thai=36,Turkish=37,Vietnamese=39,ChineseSimplified=40,ChineseTraditional=41,Unknown=42}

    public static class Application
    {
        // The machine's UI language, by the English name of its neutral culture.
        public static SystemLanguage systemLanguage=FromCulture(CultureInfo.CurrentUICulture);

        private static SystemLanguage FromCulture(CultureInfo culture){
            string name=new string((culture.IsNeutralCulture?culture:culture.Parent).EnglishName.Where(char.IsLetter).ToArray());
            return Enum.TryParse(name,out SystemLanguage language)?language:SystemLanguage.Unknown;
        }

        public static void OpenURL(string url){
            Console.WriteLine("OpenURL "+url);
        }
    }

    public class LocalUser
    {
        public bool authenticated{get;internal set;}

        /// <summary>
        /// Always succeeds at once, with no sign-in, and calls back before returning.
        /// </summary>
        public void Authenticate(Action<bool> callback){
            authenticated=true;
            callback(true);
        }
    }

    public static class Social
    {
        public static LocalUser localUser=new LocalUser();

        public static void ShowLeaderboardUI(){
            Console.WriteLine("Leaderboard shown");
        }
    }
}
