/*
 * Component that only holds a unit ID; it has no behaviour.
 */
using UnityEngine;

public class Terrain2DTrigger : MonoBehaviour 
{
  public long unitID;
}
