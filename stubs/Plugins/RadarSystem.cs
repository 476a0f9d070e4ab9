// Stand-in for the radar HUD, a renderer: GamePlay_Script only enables it once the level has loaded.
using UnityEngine;

public class RadarSystem : MonoBehaviour {
}
