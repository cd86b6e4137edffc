/*
 * Stores booleans in PlayerPrefs as the ints 1 and 0. Reading treats only 1 as true, and the
 * two-argument GetBool returns its default when the key has never been written.
 */
using UnityEngine;

public class PlayerPrefsX 
{
  public static void SetBool(string name, bool booleanValue) 
  {
    PlayerPrefs.SetInt(name, booleanValue ? 1 : 0);
  }

  public static bool GetBool(string name) 
  {
    return PlayerPrefs.GetInt(name) == 1 ? true : false;
  }

  public static bool GetBool(string name, bool defaultValue) 
  {
    if (PlayerPrefs.HasKey(name)) {
      return GetBool(name);
    }
    return defaultValue;
  }
}
