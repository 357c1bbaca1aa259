// Stand-in for the game's DLL that the CDN serves: its Driver prints what GameLoader hands it.
using UnityEngine;

public class Driver : MonoBehaviour
{
    public void SetCDNPath(string _path)
    {
        Debug.Log("SetCDNPath:" + _path);
    }

    public void SetStyle(int _style)
    {
        Debug.Log("SetStyle:" + _style);
    }
}
