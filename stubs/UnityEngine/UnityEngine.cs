// Stand-in for the Unity engine: only the members that GameLoader and the game's DLL call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;

namespace UnityEngine
{
    public class Component
    {
    }

    public class MonoBehaviour : Component
    {
        /// <summary>
        /// Unlike Unity, which advances a coroutine once per frame, this stub runs it to the end
        /// before returning and blocks the caller.
        /// </summary>
        public void StartCoroutine(IEnumerator _routine)
        {
            while (_routine.MoveNext())
            {
                Thread.Sleep(10);
            }
        }
    }

    public class GameObject
    {
        private static Dictionary<string, GameObject> mObjects = new Dictionary<string, GameObject>();
        private List<Component> mComponents = new List<Component>();

        public GameObject(string _path)
        {
            mObjects[_path] = this;
        }

        public static GameObject Find(string _path)
        {
            return mObjects.GetValueOrDefault(_path);
        }

        public T GetComponent<T>()
        {
            return mComponents.OfType<T>().FirstOrDefault();
        }

        public Component AddComponent(Type _type)
        {
            Component _component = (Component)Activator.CreateInstance(_type);
            mComponents.Add(_component);
            return _component;
        }
    }

    public static class Debug
    {
        public static void Log(object _message)
        {
            Console.WriteLine(_message);
        }
    }

    public static class Application
    {
        /// <summary>
        /// Gives the system temp folder here, not the per-application cache folder that Unity
        /// gives.
        /// </summary>
        public static string temporaryCachePath
        {
            get { return Path.GetTempPath(); }
        }
    }

    public class WWW
    {
        public volatile bool isDone;
        public string error;
        public byte[] bytes;
        public float progress;

        public WWW(string _url)
        {
            WebClient _client = new WebClient();
            _client.DownloadProgressChanged += (_sender, _event) => progress = _event.ProgressPercentage / 100.0f;
            _client.DownloadDataCompleted += (_sender, _event) =>
            {
                error = _event.Error?.Message;
                bytes = error == null ? _event.Result : null;
                isDone = true;
            };
            _client.DownloadDataAsync(new Uri(_url));
        }

        public string text
        {
            get { return System.Text.Encoding.UTF8.GetString(bytes); }
        }
        public void Dispose() { }
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text
        {
            set { Console.WriteLine(value); }
        }
    }
}
