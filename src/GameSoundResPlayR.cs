/*
 * Empty component without members; Round adds it to the Games object.
 */
using UnityEngine;

public class GameSoundResPlayR : MonoBehaviour
{
}
