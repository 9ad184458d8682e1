/*
 * Stores one PlayerPrefs integer as a bool; a missing key reads as true, and each assignment saves
 * immediately.
 */
using UnityEngine;

public class BoolPrefs {
    bool _val;
    string tag;
    public BoolPrefs(string tag)
    {
        this.tag = tag;
        _val = PlayerPrefs.GetInt(tag, 1) == 1;
    }
    public bool val {
        get
        {
            return _val;
        }
        set
        {
            _val = value;
            PlayerPrefs.SetInt(tag, value ? 1 : 0);
        }
    }
}
