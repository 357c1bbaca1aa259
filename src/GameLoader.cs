/*
 * Shows a loading message and starts a coroutine that fetches a version string, stores it in the
 * temporary cache folder, and uses it as the file name of a game assembly that is read from the
 * cache or downloaded. The assembly is loaded from its bytes, its Driver type is added as a
 * component to the Driver object, and SetCDNPath and SetStyle are then invoked on that component
 * by reflection.
 */
using UnityEngine;
using System.Collections;
using loader;
using System.Reflection;

public class GameLoader : MonoBehaviour
{
    private UnityEngine.UI.Text mText;
    private int mStyleName = 1;

    // Use this for initialization
    void Start()
    {
        mText = GameObject.Find("Driver/LoadingCanvas/Text").GetComponent<UnityEngine.UI.Text>();
        mText.text = "检测游戏更新";
        StartCoroutine(LoadGameDll());
        Debug.Log("CachePath:" + Application.temporaryCachePath);
    }

    private IEnumerator LoadGameDll()
    {
        string _path = "http://game-assets.example/1/android_cn/android/ResourceFuture";
        string _versionUrl = _path + "/version";

        WWWLoader _loader = new WWWLoader();
        _loader.Load(_versionUrl);
        // The same URL is requested again each time a request finishes without success, checking
        // once per frame with no limit on attempts.
        while (!_loader.IsSuccess())
        {
            if (_loader.IsDone())
            {
                _loader.Load(_versionUrl);
            }

            yield return 0;
        }

        //写入版本号
        System.IO.File.WriteAllText(Application.temporaryCachePath + "/GameVersion", _loader.GetText());

        // The version text doubles as the cached file name, so a new version string forces a fresh
        // download while an unchanged one reuses the local copy.
        string _cachePath = Application.temporaryCachePath + "/" + _loader.GetText();

        byte[] _bytes;
        if (System.IO.File.Exists(_cachePath))
        {
            Debug.Log("读取本地数据");
            _bytes = System.IO.File.ReadAllBytes(_cachePath);
        }
        else
        {
            //路径
            string _url = _path + "/" + _loader.GetText();
            _loader.Load(_url);
            while (!_loader.IsSuccess())
            {
                if (_loader.IsDone())
                {
                    _loader.Load(_url);
                }

                mText.text = "更新游戏:" + (int)(_loader.GetProgress()*20.0f) +"%";
                yield return 0;
            }
            _bytes = _loader.GetBytes();

            // Writing to a .tmp file first means an interrupted write leaves nothing at
            // _cachePath, so a partial assembly is not read back on the next launch.
            System.IO.File.WriteAllBytes(_cachePath + ".tmp", _bytes);
            System.IO.File.Move(_cachePath + ".tmp", _cachePath);
        }

        Assembly _assembly = Assembly.Load(_bytes);
        System.Type _driverType = _assembly.GetType("Driver");
        GameObject _gameObject = GameObject.Find("Driver");
        // The component has to exist before the two methods below can be invoked on it.
        Component _driver = _gameObject.AddComponent(_driverType);

        MethodInfo _setPath = _driverType.GetMethod("SetCDNPath");
        _setPath.Invoke(_driver, new string[1] { _path + "/StreamingAssets" });
        MethodInfo _setStyle = _driverType.GetMethod("SetStyle");
        _setStyle.Invoke(_driver, new object[1] {mStyleName});
    }
}
