/*
 * Empty component, no fields or methods, added to the Games object.
 */
using UnityEngine;

public class EffectsManagerR : MonoBehaviour
{
}
