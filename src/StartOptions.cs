/*
 * Drives the start menu: it localizes the labels and the reminder text from the device language,
 * schedules a one-day reminder each time the app is paused, and handles the join, reset and top
 * buttons. All three buttons share one fade: a click zeroes the alpha of its own graphic, sets
 * boolPress and resets countTransparent. OnGUI then raises the alpha of the image and both labels
 * until all are opaque, and further clicks are ignored until it finishes. Game state and localized
 * texts live in static fields of Playing, which this class both reads and writes. The join button
 * tries an app link first and leaves a web address for Update to open one second later, unless a
 * pause clears it.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using SimpleAndroidNotifications;
using GooglePlayGames;

public class StartOptions : MonoBehaviour
{
    public GameObject menuJoin;
    public Image theImage;
    public Text txtMenuReset;
    public Text txtMenuTop;
    /// <summary>
    /// Level time of the last join click, which Update compares against for the one-second fallback
    /// delay.
    /// </summary>
    private float startTime;
    /// <summary>
    /// Pending fallback web address; null means there is nothing to open. JoinButtonClicked sets
    /// it, and Update clears it after opening, as does a pause.
    /// </summary>
    private string webURL;
    /// <summary>
    /// Join artwork: OnGUI uses index 1 for Playing.join 0, index 2 for 1 and index 0 for any other
    /// value, so all three slots must be filled.
    /// </summary>
    public Sprite[] materialsJoin = new Sprite[3];
    /// <summary>
    /// True while a fade-in runs. Every button handler returns early while it is set, and OnGUI
    /// clears it once the fade ends.
    /// </summary>
    public bool boolPress=false;
    public AudioClip tingAudioClip;
    /// <summary>
    /// Found in Awake on the same GameObject; the menu show and hide methods depend on it.
    /// </summary>
    private ShowPanels showPanels;
    /// <summary>
    /// Working copies of the three graphics' colors, captured in Start. Only their alpha is changed
    /// before being written back, so the original RGB is kept.
    /// </summary>
    private Color tmp;
    private Color tmpReset;
    private Color tmpTop;
    /// <summary>
    /// Fade step counter from 0 to 20, where each step adds 0.05 alpha.
    /// </summary>
    private int countTransparent=0;
    private string notificationMessage=string.Empty;

    /// <summary>
    /// Sets the menu labels and the reminder text from the device language. Any language not listed
    /// gets the English texts. The reminder message is stored in notificationMessage, which
    /// OnApplicationPause reads.
    /// </summary>
    private void InitNotification(){
        // Each case writes the same four Playing texts plus the message, so a newly added language
        // needs all five set or it keeps whatever values were there before. Chinese and
        // ChineseSimplified use identical strings.
        switch(Application.systemLanguage){
            case SystemLanguage.German://=15 
                Playing.txtStart="Anfang";
                Playing.txtReset="Zurücksetzen";
                Playing.txtTop="Top123";
                Playing.txtGame="Spiel ";
                notificationMessage="0.to..9 jetzt spielen, komm schon ...";
                break;
            case SystemLanguage.French://=14 
                Playing.txtStart="Début";
                Playing.txtReset="Réinitialiser";
                Playing.txtTop="Top123";
                Playing.txtGame="Jeu ";
                notificationMessage="Jouer à 0.to..9 maintenant, allez ...";
                break;
            case SystemLanguage.Spanish:
                Playing.txtStart="Comienzo";
                Playing.txtReset="Reiniciar";
                Playing.txtTop="Top123";
                Playing.txtGame="Juego ";
                notificationMessage="Jugando 0.to..9 ahora, vamos ...";
                break;
            case SystemLanguage.Portuguese:
                Playing.txtStart="Começar";
                Playing.txtReset="Restabelecer";
                Playing.txtTop="Top123";
                Playing.txtGame="Jogos ";
                notificationMessage="Jogando 0.to..9 agora, venha ...";
                break;
            case SystemLanguage.Italian://=21 
                Playing.txtStart="Inizio";
                Playing.txtReset="Reset";
                Playing.txtTop="Top123";
                Playing.txtGame="Gioco ";
                notificationMessage="Ora suonare 0.to..9, venite ...";
                break;
            case SystemLanguage.Russian://=30 
                Playing.txtStart="Начало";
                Playing.txtReset="Сброс";
                Playing.txtTop="Топ123";
                Playing.txtGame="Игра ";
                notificationMessage="Играя в 0.to..9 сейчас, давай ...";
                break;
            case SystemLanguage.Arabic://=1 
                Playing.txtStart="بداية";
                Playing.txtReset="إعادة تعيين";
                Playing.txtTop="أعلى 123";
                Playing.txtGame="لعبه ";
                notificationMessage="اللعب 0.to..9 الآن، هيا ...";
                break;
            case SystemLanguage.Indonesian://=20 
                Playing.txtStart="Mulai";
                Playing.txtReset="Ulang";
                Playing.txtTop="Atas123";
                Playing.txtGame="Tamat ";
                notificationMessage="Bermain 0.to..9 sekarang, ayo ...";
                break;
            case SystemLanguage.Japanese://=22 
                Playing.txtStart="開始";
                Playing.txtReset="リセット";
                Playing.txtTop="トップ123";
                Playing.txtGame="ゲーム ";
                notificationMessage="今すぐ 0.to..9 をプレイしてください...";
                break;
            case SystemLanguage.Chinese://=6 
                Playing.txtStart="开始";
                Playing.txtReset="重启";
                Playing.txtTop="前123名";
                Playing.txtGame="游戏 ";
                notificationMessage="现在玩 0.to..9 来吧...";
                break;
            case SystemLanguage.ChineseSimplified://=40 
                Playing.txtStart="开始";
                Playing.txtReset="重启";
                Playing.txtTop="前123名";
                Playing.txtGame="游戏 ";
                notificationMessage="现在玩 0.to..9 来吧...";
                break;
            case SystemLanguage.ChineseTraditional://=41 
                Playing.txtStart="開始";
                Playing.txtReset="重啟";
                Playing.txtTop="前123名";
                Playing.txtGame="遊戲 ";
                notificationMessage="現在玩 0.to..9 來吧...";
                break;
            case SystemLanguage.Vietnamese://=39 
                Playing.txtStart="Bắt đầu";
                Playing.txtReset="Thử lại";
                Playing.txtTop="Hạng123";
                Playing.txtGame="Ván ";
                notificationMessage="Chơi 0.to..9 ngay bây giờ, nào...";
                break;
            case SystemLanguage.Thai://=36 
                Playing.txtStart="เริ่มต้น";
                Playing.txtReset="รีเซ็ต";
                Playing.txtTop="123สุดยอด";
                Playing.txtGame="เกม ";
                notificationMessage="กำลังเล่น 0.to..9 อยู่แล้ว ...";
                break;
            case SystemLanguage.Swedish://=35 
                Playing.txtStart="Start";
                Playing.txtReset="Återställa";
                Playing.txtTop="Översta123";
                Playing.txtGame="Spel ";
                notificationMessage="Spela 0.to..9 nu, kom igen ...";
                break;
            case SystemLanguage.Korean://=23 
                Playing.txtStart="스타트";
                Playing.txtReset="다시 놓기";
                Playing.txtTop="123위";
                Playing.txtGame="경기 ";
                notificationMessage="지금 0.to..9 를 재생, 어서 ...";
                break;
            case SystemLanguage.Turkish://=37 
                Playing.txtStart="Başla";
                Playing.txtReset="Reset";
                Playing.txtTop="Ilk123";
                Playing.txtGame="Oyun ";
                notificationMessage="0.to..9 oynamaya başlayın, haydi ...";
                break;
            case SystemLanguage.Dutch://=9 
                Playing.txtStart="Begin";
                Playing.txtReset="Reset";
                Playing.txtTop="Top123";
                Playing.txtGame="Spel ";
                notificationMessage="0.to..9 nu afspelen, kom op ...";
                break;
            default:
                Playing.txtStart="Start";
                Playing.txtReset="Reset";
                Playing.txtTop="Top123";
                Playing.txtGame="Game ";
                notificationMessage="Playing 0.to..9 now, come on ...";
                break;
        }
    }

    /// <summary>
    /// Called on both pause and resume, but only a pause schedules a reminder, one day later. Each
    /// pause schedules another one under a fresh random id from 0 to int.MaxValue - 1. A pause also
    /// drops the join button's web address: the app link has opened its app.
    /// </summary>
    void OnApplicationPause(bool pauseStatus)
    {
        if(!pauseStatus)
        {
            return;
        }
        webURL=null;
        var notificationParams=new NotificationParams(){
            Id=UnityEngine.Random.Range(0,int.MaxValue),
            Delay=TimeSpan.FromDays(1),
            Title="Z-Play",
            Message=notificationMessage,
            Ticker="Z-Play",
            Sound=true,
            Vibrate=true,
            Light=true,
            SmallIcon=NotificationIcon.Star,
            SmallIconColor=new Color(0,0.5f,0),
            LargeIcon="app_icon"
        };
        NotificationManager.SendCustom(notificationParams);
    }

    void Awake(){
        // Awake runs before Start, so showPanels is ready before any button can call the menu
        // methods. It stays null if no ShowPanels component is on this GameObject.
        showPanels=GetComponent<ShowPanels>();
    }

    // Use this for initialization
    void Start(){
        // Must run first, because it fills the Playing texts that the two label assignments below
        // read.
        InitNotification();
        // The reset label starts out showing the start text; ResetButtonClicked switches it to the
        // reset text when a game is being continued.
        txtMenuReset.text=Playing.txtStart;
        txtMenuTop.text=Playing.txtTop;
        // Snapshots the current colors so that every later fade keeps their RGB and rewrites only
        // alpha.
        tmp=theImage.color;
        tmpReset=txtMenuReset.color;
        tmpTop=txtMenuTop.color;
    }

    // Update is called once per frame
    void Update(){
        // Both times come from timeSinceLevelLoad, so the fallback fires on the first frame more
        // than one second after the click. For example, a click at 4.2 s opens the page on the
        // first frame past 5.2 s, unless a pause in between has set webURL to null.
        if(webURL!=null&&(Time.timeSinceLevelLoad-startTime)>1){
            Application.OpenURL(webURL);
            // Cleared so the page opens only once.
            webURL=null;
        }
    }

    /// <summary>
    /// Unity can call OnGUI several times per frame, once per GUI event, so each pass here is one
    /// fade step and the fade length is counted in GUI calls rather than frames or seconds.
    /// </summary>
    void OnGUI(){
        // Playing.swipe is consumed here as a one-shot flag: it swaps the join sprite and restarts
        // the fade from transparent, even if a fade is already running.
        if(Playing.swipe){
            switch(Playing.join){
                case 0:
                    theImage.sprite=materialsJoin[1];
                    break;
                case 1:
                    theImage.sprite=materialsJoin[2];
                    break;
                default:
                    theImage.sprite=materialsJoin[0];
                    break;
            }
            Playing.swipe=false;
            tmp.a=0;
            theImage.color=tmp;
            countTransparent=0;
            boolPress=true;
        }else if(boolPress){
            // Twenty steps of 0.05 take a zeroed alpha from 0 to 1. All three graphics get the
            // same increment each step, whichever button started the fade.
            if(countTransparent<20){
                countTransparent=countTransparent+1;
                tmp.a=tmp.a+0.05f;
                theImage.color=tmp;
                tmpReset.a=tmpReset.a+0.05f;
                txtMenuReset.color=tmpReset;
                tmpTop.a=tmpTop.a+0.05f;
                txtMenuTop.color=tmpTop;
            }else{
                // The call after the twentieth step sets all three alphas to exactly 1, removing
                // float drift. It also ends the fade, so the buttons respond again.
                tmp.a=1;
                theImage.color=tmp;
                tmpReset.a=1;
                txtMenuReset.color=tmpReset;
                tmpTop.a=1;
                txtMenuTop.color=tmpTop;
                countTransparent=0;
                boolPress=false;
            }
        }
    }

    public void JoinButtonClicked(){
        // Ignored while any fade runs, which also keeps a quick double click from opening two
        // links.
        if(boolPress){
            return;
        }
        tmp.a=0;
        theImage.color=tmp;
        countTransparent=0;
        boolPress=true;
        // Recorded for Update's one-second check on the web fallback.
        startTime=Time.timeSinceLevelLoad;
        // Playing.join picks the target: 0 the community, 1 Twitter, any other value Facebook.
        // Each case opens the app link, and Update opens the web address if a second passes
        // without the app pausing the game.
        switch(Playing.join){
            case 0:
                Application.OpenURL("gplus://communities/000000000000000000000");
                webURL="https://plus.google.com/u/0/communities/000000000000000000000";//not found Google+
                break;
            case 1://TWITTER
                Application.OpenURL("twitter://user?screen_name=ExampleHandle");
                webURL="https://twitter.com/ExampleHandle";//not found Twitter
                break;
            default://Facebook
                Application.OpenURL("fb://groups/000000000000000");
                webURL="https://www.facebook.com/groups/000000000000000/";//not found facebook
                break;
        }
    }

    public void ResetButtonClicked(){
        // Same fade guard as the other buttons.
        if(boolPress){
            return;
        }
        tmpReset.a=0;
        txtMenuReset.color=tmpReset;
        countTransparent=0;
        boolPress=true;
        Playing.resetPLAY=true;
        // The label changes to the reset text only when the state was GAME_CONTINUE, which is
        // checked before the state is overwritten below. From any other state the label keeps its
        // current text.
        if(Playing.mainSTATE==GAME_STATE.GAME_CONTINUE){
            txtMenuReset.text=Playing.txtReset;
        }
        // Every reset leaves the game as a new game at level 0 with resetPLAY set.
        Playing.mainSTATE=GAME_STATE.GAME_NEW;
        Playing.mainLevel=0;
    }

    public void TopButtonClicked(){
        if(boolPress){
            return;
        }
        tmpTop.a=0;
        txtMenuTop.color=tmpTop;
        countTransparent=0;
        boolPress=true;
        // If the player is signed in, the leaderboard opens. Otherwise this press only starts
        // sign-in, whose result is ignored, so the player has to press again to see the
        // leaderboard.
        if(Social.localUser.authenticated){
            Social.ShowLeaderboardUI();
        }else{
            Social.localUser.Authenticate((bool success)=>{
            });
        }
    }

    public void ShowDelayed(){
        // Forwards to the ShowPanels component found in Awake, as HideDelayed does below.
        showPanels.ShowMenu();
    }

    public void HideDelayed(){
        showPanels.HideMenu();
    }

    public void StartGameInScene(){
        // Hides the menu and marks the shared game state as playing; unlike the reset button, it
        // leaves the level and resetPLAY untouched.
        showPanels.HideMenu();
        Playing.mainSTATE=GAME_STATE.GAME_PLAY;
    }
}
