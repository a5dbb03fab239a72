/*
 * Checks the smaller scripts and the Play Games wrappers against the stubs: DontDestroy and
 * EventSystemChecker across a scene load, the tile's collision rule, memoryScreen's numbering, the
 * status check, and the capture capabilities response read from unmanaged memory built by hand.
 * The engine's static state outlives each test, so each one sets the state it reads.
 */
using System;
using System.Runtime.InteropServices;
using GooglePlayGames.BasicApi;
using GooglePlayGames.Native.Cwrapper;
using GooglePlayGames.Native.PInvoke;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using Xunit;

public class PartsTests
{
    [Fact]
    public void DontDestroyKeepsItsObjectOverALoad(){
        // Start on DontDestroy marks its object kept, so LoadScene's removal spares it while the
        // unkept tile goes.
        DontDestroy kept=new GameObject("Menu").AddComponent<DontDestroy>();
        kept.gameObject.SendMessage("Start");
        new GameObject("Tile").AddComponent<cells>();
        SceneManager.LoadScene("Game");
        Assert.Contains(kept,GameObject.FindObjectsOfType<DontDestroy>());
        Assert.Empty(GameObject.FindObjectsOfType<cells>());
    }

    [Fact]
    public void EventSystemCheckerAddsAnEventSystemOnlyWhereNoneIs(){
        // Registering the callback makes the load add an EventSystem whose input module is forced
        // active; calling the callback again while one exists adds no second one.
        EventSystemChecker.InitSceneCallback();
        SceneManager.LoadScene("Game");
        Assert.True(GameObject.FindObjectOfType<StandaloneInputModule>().forceModuleActive);
        EventSystemChecker.SceneWasLoaded(new Scene(),LoadSceneMode.Single);
        Assert.Single(GameObject.FindObjectsOfType<EventSystem>());
    }

    [Theory]
    [InlineData(GAME_STATE.GAME_PLAY,GAME_STATE.GAME_NEXT)]
    [InlineData(GAME_STATE.GAME_MOVE,GAME_STATE.GAME_NEXT)]
    [InlineData(GAME_STATE.GAME_CONTINUE,GAME_STATE.GAME_CONTINUE)]
    public void CollisionInPlayGivesNext(GAME_STATE state,GAME_STATE after){
        Playing.mainSTATE=state;
        new GameObject("Tile").AddComponent<cells>().gameObject.SendMessage("OnCollisionEnter2D",new Collision2D());
        Assert.Equal(after,Playing.mainSTATE);
    }

    [Fact]
    public void ResetNumbersBothBoards(){
        memoryScreen small=new memoryScreen(4,3);
        small.Reset(4,3);
        Assert.Equal(new[,]{{1,2,3},{4,5,6},{7,8,9},{0,0,0}},small.intMatrix);
        Assert.Equal((3,1),(small.rowFix[3,0],small.colFix[3,0]));
        memoryScreen large=new memoryScreen(5,4);
        large.Reset(5,4);
        Assert.Equal(new[,]{{1,2,3,4},{5,6,7,8},{9,10,11,12},{13,14,15,16},{17,18,0,0}},large.intMatrix);
        Assert.Equal((4,1,4,2),(large.rowFix[4,0],large.colFix[4,0],large.rowFix[4,1],large.colFix[4,1]));
    }

    [Theory]
    [InlineData(1,true)]
    [InlineData(0,false)]
    [InlineData(-2,false)]
    public void StatusIsSuccessOnlyWhenPositive(int status,bool success){
        Assert.Equal(success,CommonTypesUtil.StatusIsSuccess((ResponseStatus)status));
    }

    /// <summary>
    /// Lays out what the stub reads: the 32-bit status at offset 0 and the capabilities pointer at
    /// offset IntPtr.Size, so two pointer widths hold both.
    /// </summary>
    static GetCaptureCapabilitiesResponse Response(CommonErrorStatus.ResponseStatus status,IntPtr capabilities){
        IntPtr native=Marshal.AllocHGlobal(2*IntPtr.Size);
        Marshal.WriteInt32(native,(int)status);
        Marshal.WriteIntPtr(native,IntPtr.Size,capabilities);
        return GetCaptureCapabilitiesResponse.FromPointer(native);
    }

    [Fact]
    public void CaptureCapabilitiesResponseReadsTheNativeResponse(){
        // A zero pointer gives no response object at all.
        Assert.Null(GetCaptureCapabilitiesResponse.FromPointer(IntPtr.Zero));
        IntPtr capabilities=Marshal.AllocHGlobal(8);
        GetCaptureCapabilitiesResponse response=Response(CommonErrorStatus.ResponseStatus.VALID,capabilities);
        Assert.Equal(CommonErrorStatus.ResponseStatus.VALID,response.GetStatus());
        Assert.True(response.RequestSucceeded());
        NativeVideoCapabilities data=response.GetData();
        // The data wraps the very pointer written into the response, and disposing it frees that
        // block with the stub's FreeHGlobal.
        Assert.Equal(capabilities,data.SelfPtr().Handle);
        data.Dispose();
        response.Dispose();
        // Dispose sets the handle to zero, so a second Dispose would free nothing.
        Assert.Equal(IntPtr.Zero,response.SelfPtr().Handle);
        // With an error status and a zero capabilities pointer, the request fails and GetData
        // gives null.
        GetCaptureCapabilitiesResponse failed=Response(CommonErrorStatus.ResponseStatus.ERROR_INTERNAL,IntPtr.Zero);
        Assert.False(failed.RequestSucceeded());
        Assert.Null(failed.GetData());
        failed.Dispose();
    }
}
