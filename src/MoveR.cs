/*
 * Empty component without members, attached to the Games object.
 */
using UnityEngine;

public class MoveR : MonoBehaviour
{
}
