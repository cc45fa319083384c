// Stand-in for the gameplay kit, whose ball physics and team AI are not rebuilt: only the fields that
// the game's scripts read and set.
using UnityEngine;

public class InGameState : MonoBehaviour
{
	public enum State { Play, Goal }
	public State state = State.Play;
	public int score_local, score_visiting;
}

public class Sphere : MonoBehaviour
{
	public bool shootButtonEnded, passButtonEnded;
}

public class Player : MonoBehaviour { }
