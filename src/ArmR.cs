/*
 * Empty component with no fields or methods; Round adds it to Games.
 */
using UnityEngine;

public class ArmR : MonoBehaviour
{
}
