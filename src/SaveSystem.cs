using UnityEngine;

public static class SaveSystem
{
    // The int saved under key, or defaultValue when none is saved.
    public static int GetInt(string key, int defaultValue)
    {
        return PlayerPrefs.GetInt(key, defaultValue);
    }
}
