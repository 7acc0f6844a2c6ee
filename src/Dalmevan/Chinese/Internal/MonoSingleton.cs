/*
 * Creates the instance lazily on a new object at first access and reuses it afterwards.
 */
using UnityEngine;

namespace Dalmevan.Chinese.Internal {
    public class MonoSingleton<T> : MonoBehaviour where T : MonoBehaviour, new() {
        private static T instance;

        public static T Instance => instance ??= new GameObject().AddComponent<T>();
    }
}
