// Stand-in for UnityEngine.Resources and TextAsset: the assets the host registers under the paths the code loads.
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class Resources
    {
        internal static readonly Dictionary<string, Object> registered = new Dictionary<string, Object>();

        // Host: a template GameObject (taken out of the scene: no lifecycle, Find doesn't see it) or a TextAsset.
        public static void Register(string path, Object asset)
        {
            if (asset is GameObject g)
            {
                GameObject root = g.Root;
                root.isAsset = true;
                EngineLoop.roots.Remove(root);
                EngineLoop.Silence(root);
            }
            registered[path] = asset;
        }

        public static Object Load(string path)
        {
            registered.TryGetValue(path, out Object asset);
            return asset;
        }

        public static T Load<T>(string path) where T : Object { return Load(path) as T; }

        public static AsyncOperation UnloadUnusedAssets() { return new AsyncOperation(); }
    }

    public class TextAsset : Object
    {
        public TextAsset(string text) { this.text = text; }

        public string text { get; }

        public override string ToString() { return text; }
    }
}
