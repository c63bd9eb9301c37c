/*
 * Exercises AbstractView's static view stack, the Escape handling of AbstractController's pushed
 * view stack, and AbstractWidget's click gating. Views are added as components so that their
 * registration can be counted against the views the scene already had. CountingController replaces
 * Back with a counter, so each Escape can be traced to the controller that received it.
 */
using UnityEngine;
using Xunit;

public class FrameworkTests
{
    [Fact]
    public void EnabledViewsStackUpAndADisabledOneLeavesFromWhereItSits()
    {
        Game.Start("TestScene");
        Engine.Step();
        // Counts are taken relative to the views the test scene already holds.
        int before = AbstractView.ViewCount;
        AbstractView a = new GameObject("a").AddComponent<AbstractView>();
        AbstractView b = new GameObject("b").AddComponent<AbstractView>();
        AbstractView c = new GameObject("c").AddComponent<AbstractView>();
        Assert.Equal(before + 3, AbstractView.ViewCount);
        Assert.Same(c, AbstractView.GetTopView());

        // Hiding without destroying removes b from the middle, and a and c close the gap at their
        // old positions.
        b.Hide(false);
        Assert.Equal(before + 2, AbstractView.ViewCount);
        Assert.Same(a, AbstractView.GetView(before));
        Assert.Same(c, AbstractView.GetView(before + 1));

        c.Hide(true);
        // A destroying hide leaves the stack a frame later, so the step comes before the check.
        Engine.Step();
        Assert.Same(a, AbstractView.GetTopView());
        a.Hide(true);
        Engine.Step();
        Assert.Equal(before, AbstractView.ViewCount);
    }

    [Fact]
    public void EscapeBacksOutOfTheTopControllerSkippingDestroyedOnesAndKeepsTheBottomAndRetainedOnes()
    {
        Game.Start("TestScene");
        CountingController bottom = new GameObject("bottom").AddComponent<CountingController>();
        CountingController popup = new GameObject("popup").AddComponent<CountingController>();
        CountingController gone = new GameObject("gone").AddComponent<CountingController>();
        // bottom holds the stack and sits at its base itself.
        bottom.PushView(bottom);
        bottom.PushView(popup);
        bottom.PushView(gone);
        Object.Destroy(gone.gameObject);

        // The top entry, gone, has been destroyed, so Escape skips it and backs out of popup,
        // which is then removed.
        Commands.Run("key Escape");
        Assert.Equal(1, popup.backs);
        Commands.Run("key Escape");
        // Only bottom is left, and it stays on the stack however often Escape reaches it.
        Commands.Run("key Escape");
        Assert.Equal(1, popup.backs);
        Assert.Equal(2, bottom.backs);

        CountingController retained = new GameObject("retained").AddComponent<CountingController>();
        // Retain keeps the controller on the stack after Back, so both presses reach it and never
        // bottom.
        retained.Retain();
        bottom.PushView(retained);
        Commands.Run("key Escape");
        Commands.Run("key Escape");
        Assert.Equal(2, retained.backs);
        Assert.Equal(2, bottom.backs);

        // A stack whose every view is gone has nothing to go back from.
        CountingController holder = new GameObject("holder").AddComponent<CountingController>();
        holder.PushView(new GameObject("shown").AddComponent<CountingController>());
        Object.Destroy(GameObject.Find("shown"));
        Engine.Step();
        // Console.Error is swapped for a buffer so that an exception logged during the key press
        // can be detected.
        System.IO.TextWriter log = System.Console.Error;
        System.IO.StringWriter errors = new System.IO.StringWriter();
        System.Console.SetError(errors);
        Commands.Run("key Escape");
        System.Console.SetError(log);
        Assert.DoesNotContain("Exception", errors.ToString());
        Assert.Equal(0, holder.backs);
    }

    [Fact]
    public void AWidgetsClickRunsItsDelegateOnlyWhileEnabled()
    {
        Game.Start("TestScene");
        AbstractWidget widget = new GameObject("button").AddComponent<AbstractWidget>();
        int clicks = 0;
        widget.SetDelegate(go => clicks++);

        Assert.Equal("clicked button", Commands.Run("click button"));
        Assert.Equal(1, clicks);

        // While disabled the widget ignores clicks, until Enabled is called.
        widget.Disabled();
        Assert.False(widget.IsEnable);
        Commands.Run("click button");
        Assert.Equal(1, clicks);

        widget.Enabled();
        Commands.Run("click button");
        Assert.Equal(2, clicks);
    }
}

/// <summary>
/// Records each Back call and does nothing else, so tests can count which controller Escape
/// reached.
/// </summary>
public class CountingController : AbstractController
{
    public int backs;

    public override void Back(GameObject button)
    {
        backs++;
    }
}
