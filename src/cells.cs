using UnityEngine;
using UnityEngine.UI;
public class cells : MonoBehaviour {
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	/// <summary>
	/// Any 2D collision during play or a move advances to GAME_NEXT; other states stay unchanged.
	/// </summary>
	void OnCollisionEnter2D(Collision2D other)
	{
		if (Playing.mainSTATE==GAME_STATE.GAME_PLAY||Playing.mainSTATE ==GAME_STATE.GAME_MOVE)
		{
			Playing.mainSTATE=GAME_STATE.GAME_NEXT;
		}
		
		
	}
}
