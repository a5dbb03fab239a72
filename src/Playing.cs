using System;
using UnityEngine;

public enum GAME_STATE{GAME_NEW,GAME_PLAY,GAME_MOVE,GAME_NEXT,GAME_CONTINUE}

/// <summary>
/// The game's shared state, read and written by the menu and the tiles.
/// </summary>
public class Playing : MonoBehaviour
{
    public static string txtStart;
    public static string txtReset;
    public static string txtTop;
    public static string txtGame;
    public static bool swipe=false;
    public static int join=0;
    public static bool resetPLAY=false;
    public static GAME_STATE mainSTATE=GAME_STATE.GAME_NEW;
    public static int mainLevel=0;
    // How far along x, in pixels, the mouse must travel between press and release to count as a swipe.
    public const float swipeDistance=100;
    private float pressX;

    // A horizontal swipe moves join on to the next of its three targets and lets the menu show it.
    void Update(){
        if(Input.GetMouseButtonDown(0)){
            pressX=Input.mousePosition.x;
        }
        if(Input.GetMouseButtonUp(0)&&Math.Abs(Input.mousePosition.x-pressX)>swipeDistance){
            join=(join+1)%3;
            swipe=true;
        }
    }
}
