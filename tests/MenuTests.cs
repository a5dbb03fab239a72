/*
 * Drives the menu's StartOptions through the stub engine: each test builds the example's menu
 * scene with Menu, sends engine messages by hand and checks labels, sprite, alphas, the shared
 * Playing fields and what reaches standard output. Playing's fields, Application.systemLanguage,
 * Social.localUser, Input and the stub's live object list are static and outlive a test, so the
 * assembly attribute turns off parallel runs and each test sets first the state it reads. Objects
 * from earlier tests stay live, so messages go to one menu's GameObject rather than to every
 * object.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization=true)]

public class MenuTests
{
    // The example's menu scene, started by the engine's Start message.
    static StartOptions Menu(){
        StartOptions options=MenuScene.Build();
        options.gameObject.SendMessage("Start");
        return options;
    }

    /// <summary>
    /// Swaps Console.Out for a StringWriter while action runs, so opened URLs, notifications and
    /// the leaderboard come back as text to compare.
    /// </summary>
    internal static string Output(Action action){
        StringWriter output=new StringWriter();
        TextWriter console=Console.Out;
        Console.SetOut(output);
        action();
        Console.SetOut(console);
        return output.ToString();
    }

    /// <summary>
    /// Sends OnGUI 21 times; the assertions after each call expect every fade begun before it to
    /// have ended by then.
    /// </summary>
    static void Fade(StartOptions options){
        for(int i=0;i<21;i++){
            options.gameObject.SendMessage("OnGUI");
        }
    }

    /// <summary>
    /// Unknown falls back to the "Start" label, while the top label is the same in both languages.
    /// </summary>
    [Theory]
    [InlineData(SystemLanguage.German,"Anfang","Top123")]
    [InlineData(SystemLanguage.Unknown,"Start","Top123")]
    public void StartSetsLabelsFromLanguage(SystemLanguage language,string start,string top){
        Application.systemLanguage=language;
        StartOptions options=Menu();
        Assert.Equal(start,options.txtMenuReset.text);
        Assert.Equal(top,options.txtMenuTop.text);
    }

    [Fact]
    public void PauseSchedulesOneReminderADayLater(){
        Application.systemLanguage=SystemLanguage.German;
        GameObject menu=Menu().gameObject;
        string[] scheduled=Output(()=>menu.SendMessage("OnApplicationPause",true)).Split('\n',StringSplitOptions.RemoveEmptyEntries);
        Assert.Single(scheduled);
        Assert.Contains(" due "+DateTime.Now.AddDays(1).ToString("yyyy-MM-dd"),scheduled[0]);
        Assert.EndsWith(": 0.to..9 jetzt spielen, komm schon ...",scheduled[0]);
        Assert.Equal("",Output(()=>menu.SendMessage("OnApplicationPause",false)));
    }

    /// <summary>
    /// A swipe shows materialsJoin[(join+1)%3] with alpha 0, so join 2 gives sprite 0. While that
    /// fade runs, Join and Top print nothing and Reset leaves GAME_PLAY unchanged; after Fade, the
    /// image and both labels are at alpha 1 and boolPress is false.
    /// </summary>
    [Theory]
    [InlineData(0,1)]
    [InlineData(1,2)]
    [InlineData(2,0)]
    public void SwipeShowsSpriteThenFadesIn(int join,int sprite){
        StartOptions options=Menu();
        Playing.join=join;
        Playing.swipe=true;
        options.gameObject.SendMessage("OnGUI");
        Assert.Same(options.materialsJoin[sprite],options.theImage.sprite);
        Assert.Equal(0,options.theImage.color.a);
        Playing.mainSTATE=GAME_STATE.GAME_PLAY;
        options.ResetButtonClicked();
        Assert.Equal("",Output(options.JoinButtonClicked)+Output(options.TopButtonClicked));
        Assert.Equal(GAME_STATE.GAME_PLAY,Playing.mainSTATE);
        Fade(options);
        Assert.Equal(1,options.theImage.color.a);
        Assert.Equal(1,options.txtMenuReset.color.a);
        Assert.Equal(1,options.txtMenuTop.color.a);
        Assert.False(options.boolPress);
    }

    /// <summary>
    /// Join opens the app's link at once and the web address on a later Update, once level time has
    /// passed; a pause before that stops the web address.
    /// </summary>
    [Theory]
    [InlineData(0,"gplus://communities/","https://plus.google.com/")]
    [InlineData(1,"twitter://","https://twitter.com/")]
    [InlineData(2,"fb://groups/","https://www.facebook.com/")]
    public void JoinOpensAppLinkThenWebAddressUnlessTheAppPausesTheGame(int join,string app,string web){
        Playing.join=join;
        StartOptions options=Menu();
        GameObject menu=options.gameObject;
        Assert.StartsWith("OpenURL "+app,Output(options.JoinButtonClicked));
        // Right after Join, with almost no level time gone, Update opens nothing.
        Assert.Equal("",Output(()=>menu.SendMessage("Update")));
        // Moving levelLoaded back adds two seconds to Time.timeSinceLevelLoad without waiting.
        Time.levelLoaded=Time.levelLoaded.AddSeconds(-2);
        string opened=Output(()=>{menu.SendMessage("Update");menu.SendMessage("Update");});
        Assert.StartsWith("OpenURL "+web,opened);
        // Two Updates after that time still give one line, so the web address is opened only once.
        Assert.Single(opened.Split('\n',StringSplitOptions.RemoveEmptyEntries));
        Fade(options);
        Assert.DoesNotContain("https://",Output(()=>{
            options.JoinButtonClicked();
            menu.SendMessage("OnApplicationPause",true);
            Time.levelLoaded=Time.levelLoaded.AddSeconds(-2);
            menu.SendMessage("Update");
        }));
    }

    /// <summary>
    /// Reset's label comes from the state before the click: GAME_CONTINUE gives "Reset", GAME_NEXT
    /// gives "Start"; either way the game goes back to GAME_NEW at level 0 with resetPLAY set.
    /// </summary>
    [Theory]
    [InlineData(GAME_STATE.GAME_CONTINUE,"Reset")]
    [InlineData(GAME_STATE.GAME_NEXT,"Start")]
    public void ResetStartsANewGame(GAME_STATE state,string label){
        Application.systemLanguage=SystemLanguage.Unknown;
        StartOptions options=Menu();
        Playing.mainSTATE=state;
        Playing.mainLevel=3;
        Playing.resetPLAY=false;
        options.ResetButtonClicked();
        Assert.Equal(label,options.txtMenuReset.text);
        Assert.Equal(GAME_STATE.GAME_NEW,Playing.mainSTATE);
        Assert.Equal(0,Playing.mainLevel);
        Assert.True(Playing.resetPLAY);
    }

    [Fact]
    public void TopShowsLeaderboardOnlyWhenSignedIn(){
        Social.localUser.authenticated=false;
        StartOptions options=Menu();
        Assert.Equal("",Output(options.TopButtonClicked));
        Assert.True(Social.localUser.authenticated);
        Fade(options);
        Assert.Equal("Leaderboard shown",Output(options.TopButtonClicked).Trim());
    }

    /// <summary>
    /// Press and release each last one Update: the button is set to -1 again after each message, as
    /// the example's Frame does.
    /// </summary>
    static void Drag(GameObject playing,float fromX,float toX){
        Input.mousePosition=new Vector3(fromX,0,0);
        Input.buttonDown=0;
        playing.SendMessage("Update");
        Input.buttonDown=-1;
        Input.mousePosition=new Vector3(toX,0,0);
        Input.buttonUp=0;
        playing.SendMessage("Update");
        Input.buttonUp=-1;
    }

    [Fact]
    public void SwipeMovesJoinOnAndTheMenuShowsIt(){
        StartOptions options=Menu();
        GameObject playing=GameObject.FindObjectOfType<Playing>().gameObject;
        Playing.join=2;
        Drag(playing,300,250);
        Assert.Equal(2,Playing.join);
        Drag(playing,300,0);
        Assert.Equal(0,Playing.join);
        options.gameObject.SendMessage("OnGUI");
        Assert.Same(options.materialsJoin[1],options.theImage.sprite);
    }

    [Fact]
    public void MenuHandlersShowAndHideThePanelAndStartTheGame(){
        StartOptions options=Menu();
        GameObject panel=options.GetComponent<ShowPanels>().menuPanel;
        options.HideDelayed();
        Assert.False(panel.activeSelf);
        options.ShowDelayed();
        Assert.True(panel.activeSelf);
        Playing.mainSTATE=GAME_STATE.GAME_NEW;
        options.StartGameInScene();
        Assert.False(panel.activeSelf);
        Assert.Equal(GAME_STATE.GAME_PLAY,Playing.mainSTATE);
    }
}
