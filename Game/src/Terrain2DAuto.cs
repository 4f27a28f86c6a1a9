/*
 * Empty MonoBehaviour whose Start and Update hooks do nothing.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class Terrain2DAuto : MonoBehaviour 
{
  void
  Start()
  {
  }

  void
  Update()
  {
  }
}
