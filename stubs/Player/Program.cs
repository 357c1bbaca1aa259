// Stand-in for the Unity player: lays out the loading scene and starts GameLoader as Unity does.
using System.Reflection;
using UnityEngine;

new GameObject("Driver/LoadingCanvas/Text").AddComponent(typeof(UnityEngine.UI.Text));
Component _loader = new GameObject("Driver").AddComponent(typeof(GameLoader));
typeof(GameLoader).GetMethod("Start", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(_loader, null);
