// Stand-in for Unity and the Unity packages the scripts use; no engine loop.
using System;
using System.Reactive;
using System.Reactive.Subjects;

namespace UnityEngine {
    public class SerializeField : Attribute {
    }

    public static class Time {
        public static float timeScale = 1;
    }

    public class MonoBehaviour {
        public GameObject gameObject;
    }

    public class GameObject {
        public bool activeSelf = true;

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public T AddComponent<T>() where T : MonoBehaviour, new()
        {
            // Unlike Unity, which runs Awake and OnEnable here on an active object, this stub runs
            // neither.
            return new T { gameObject = this };
        }
    }
}

namespace UnityEngine.UI {
    public class Text {
        public string text;
    }

    public class InputField {
        public string text;
    }

    public class Button {
        public ButtonClickedEvent onClick = new();
    }

    public class ButtonClickedEvent {
        private Action listeners;

        public void AddListener(Action listener)
        {
            listeners += listener;
        }

        public void Invoke()
        {
            listeners?.Invoke();
        }
    }
}

namespace TMPro {
}

namespace UniRx {
    public static class DisposableExtensions {
        public static T AddTo<T>(this T disposable, UnityEngine.MonoBehaviour owner) where T : IDisposable
        {
            // Owner is ignored; UniRx disposes it when the owner is destroyed.
            return disposable;
        }
    }
}

namespace ScriptableObjectArchitecture {
    public class GameEvent : IObservable<Unit> {
        private readonly Subject<Unit> raised = new();

        public IDisposable Subscribe(IObserver<Unit> observer)
        {
            return raised.Subscribe(observer);
        }

        public void Raise()
        {
            raised.OnNext(Unit.Default);
        }
    }
}
