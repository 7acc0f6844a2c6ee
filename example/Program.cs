// Does Unity's part: loads the scene, then takes commands and prints what the player sees.
using System;
using System.Reflection;
using Dalmevan.Chinese.Internal;
using Dalmevan.Chinese.Internal.Rule;
using ScriptableObjectArchitecture;
using UnityEngine;
using UnityEngine.UI;

// Wires fresh objects into a scene, sets the ads handler's private event fields by reflection,
// runs the lifecycle messages, then checks rules, which shows the popup while no ID is
// authenticated. Each input line's first word then raises an event, marks ads loaded, shows or
// closes an ad, registers a name or submits the popup, after which Print reports only the status
// lines that changed.
var onLevelLoaded = new GameEvent();
var onGameEnded = new GameEvent();
var game = new GameObject();
var ads = game.AddComponent<AdsHandler>();
var popupRoot = game.AddComponent<PopupRoot>();
var popup = new GameObject().AddComponent<AuthenticationPopup>();
const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
typeof(AdsHandler).GetField("onLevelLoaded", Private).SetValue(ads, onLevelLoaded);
typeof(AdsHandler).GetField("onGameEnded", Private).SetValue(ads, onGameEnded);
popupRoot.TxtMsg = new Text();
popup.InputName = new InputField();
popup.InputId = new InputField();
popup.BtnAccept = new Button();
// Every script gets Awake before any gets OnEnable; only non-public instance methods are found,
// and a script lacking one is skipped.
foreach (var message in "Awake OnEnable Start".Split())
{
    foreach (var script in new MonoBehaviour[] { ads, popupRoot, popup })
    {
        script.GetType().GetMethod(message, Private)?.Invoke(script, null);
    }
}
MonoSingleton<RuleManager>.Instance.CheckRules(null);

// Starts all null, so the message line prints only once some text is set.
var shown = new string[4];
Print();
while (Console.ReadLine() is { } line)
{
    var words = line.Split(' ');
    switch (words[0])
    {
        case "level": onLevelLoaded.Raise(); break;
        case "end": onGameEnded.Raise(); break;
        case "load": DalmevanChinese.AdsLoaded = true; break;
        case "interstitial": AdsHandler.Instance.ShowInterstitial(); break;
        case "rewarded": AdsHandler.Instance.ShowRewardedVideo(() => Console.WriteLine("reward granted")); break;
        // finished is true only for the exact line close, so close with extra words counts as
        // skipped.
        case "close" or "skip": DalmevanChinese.CloseAd(line == "close"); break;
        case "register": RealNameService.Names[words[2]] = words[1]; break;
        case "accept":
            popup.InputName.text = words[1];
            popup.InputId.text = words[2];
            popup.BtnAccept.onClick.Invoke();
            break;
    }
    Print();
}

void Print()
{
    string[] now = { $"banner {DalmevanChinese.BannerShown}", $"time scale {Time.timeScale}",
        $"popup {popup.gameObject.activeSelf}", popupRoot.TxtMsg.text };
    for (var i = 0; i < now.Length; i++)
    {
        if (now[i] != shown[i])
        {
            Console.WriteLine(shown[i] = now[i]);
        }
    }
}
