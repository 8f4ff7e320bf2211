using System.Collections.Generic;
using UnityEngine;
using Xunit;

// JumpUtil's stack of panels (the topic, video and file browser pages rest on it), through the engine stand-in.
[Collection("Engine")]
public class JumpUtilTests
{
    /// <summary>
    /// Stands in for the detail panels: records its pauses and resumes.
    /// </summary>
    public class RecordingPanel : UIPanel
    {
        /// <summary>
        /// Shared by every RecordingPanel instance. It gathers entries across panels in call order
        /// and is not cleared between tests on its own.
        /// </summary>
        public static List<string> Log = new List<string>();
        public string Id;

        public override void OnPause() { Log.Add(Id + " paused"); }
        public override void OnResume() { Log.Add(Id + " resumed"); }
        public override void GetExitType(out int type, out int value) { type = 0; value = 0; }
    }

    /// <summary>
    /// The object name doubles as the panel's Id, so log entries read "&lt;id&gt; paused" or
    /// "&lt;id&gt; resumed".
    /// </summary>
    private static GameObject Panel(string id)
    {
        GameObject obj = new GameObject(id, typeof(RectTransform), typeof(CanvasGroup));
        obj.AddComponent<RecordingPanel>().Id = id;
        return obj;
    }

    [Fact]
    public void BackReturnsToThePanelBelowAndResumesIt()
    {
        EngineLoop.Reset();
        RecordingPanel.Log.Clear();
        GameObject detail = Panel("detail");
        Resources.Register("UIPanel/VideoDetail", detail);
        GameObject topic = Panel("topic");
        Resources.Register("UIPanel/TopicDetail", topic);
        new GameObject("Loader").AddComponent<UIResourceLoader>();

        GameObject menu = new GameObject("Menu");
        menu.AddComponent<UIManager>();
        GameObject center = new GameObject("UICenter", typeof(RectTransform));
        center.transform.SetParent(menu.transform);
        GameObject main = Panel("main");
        main.transform.SetParent(center.transform);

        GameObject switcher = new GameObject("PanelSwitch", typeof(Animator));
        // These timed events are what set mIsAnimationFinished. Without them, every RunUntil below
        // would time out.
        switcher.GetComponent<Animator>().AddTriggerEvent("TriggerIn", 0.05f, "OnPanelInEnd");
        switcher.GetComponent<Animator>().AddTriggerEvent("TriggerOut", 0.05f, "OnPanelOutEnd");
        PanelSwitchCtrl ctrl = switcher.AddComponent<PanelSwitchCtrl>();
        ctrl.nodeFront = new GameObject("Front").transform;
        ctrl.nodeBack = new GameObject("Back").transform;
        JumpUtil jump = switcher.AddComponent<JumpUtil>();
        jump.mPanelSwitchCtrl = ctrl;
        jump.mMainPanel = main.GetComponent<UIPanel>();
        // One frame so the new components start before the first jump.
        EngineLoop.RunFrame();

        jump.Go2VideoDetail(new caltetra.VRVideo());
        Assert.True(EngineLoop.RunUntil(() => jump.mIsAnimationFinished, 5));
        jump.Go2TopicDetail(new caltetra.VRVideoTopicInfo());
        // A second jump while the first is moving is ignored.
        jump.Go2VideoDetail(new caltetra.VRVideo());
        Assert.True(EngineLoop.RunUntil(() => jump.mIsAnimationFinished, 5));
        // Children of UICenter stack in push order (main, detail, topic), so index 2 is the top.
        // The count of 3 shows the jump sent mid-animation added nothing.
        RecordingPanel front = center.transform.GetChild(2).GetComponent<RecordingPanel>();
        Assert.Equal(3, center.transform.childCount);

        jump.Back();
        Assert.True(EngineLoop.RunUntil(() => jump.mIsAnimationFinished, 5));
        // The extra frame lets the popped topic panel's destruction land. Unity's == null is true
        // for a destroyed object.
        EngineLoop.RunFrame();
        Assert.True(front == null);
        jump.Back();
        Assert.True(EngineLoop.RunUntil(() => jump.mIsAnimationFinished, 5));
        // No wait follows this Back, so the last pause and resume are logged when Back is called,
        // not when its animation ends.
        jump.Back();

        // Each jump pauses the top panel and then resumes the new one. Each Back pauses the top
        // and resumes the one below it.
        Assert.Equal(new[] { "main paused", "detail resumed", "detail paused", "topic resumed",
            "topic paused", "detail resumed", "detail paused", "main resumed" }, RecordingPanel.Log);
    }
}
