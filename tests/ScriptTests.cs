/*
 * Tests drive each script by hand: they build objects with Make, set static state such as
 * Camera.main, Time.deltaTime and Input.touches, call a hook, then check the result. Static state
 * outlives a test, so each test sets what it needs first.
 */
using UnityEngine;
using Xunit;

public class ScriptTests
{
    static T Make<T>() where T : Component => (T)new GameObject().AddComponent(typeof(T));

    static void SetMainCamera()
    {
        Camera.main = Make<Camera>();
        Camera.main.transform.position = new Vector3(0, 0, -10);
    }

    [Fact]
    public void FpsCounterShowsMeanFrameRateEachInterval()
    {
        var fps = Make<FPSCounter>();
        var text = (GUIText)fps.gameObject.AddComponent(typeof(GUIText));
        fps.Start();
        foreach (float deltaTime in new[] { 0.1f, 0.2f, 0.25f })
        {
            Time.deltaTime = deltaTime;
            fps.Update();
        }
        // 6.33 is the mean of per-frame rates 10, 5 and 4 (19/3), not 3 frames over 0.55 s, which
        // would be 5.45.
        Assert.Equal("6.33", text.text);

        var bare = Make<FPSCounter>();
        bare.Start();
        Assert.False(bare.enabled);
    }

    [Fact]
    public void FaceToCameraTurnsAwayFromMainCamera()
    {
        SetMainCamera();
        var face = Make<FaceToCamera>();
        face.transform.position = new Vector3(3, 4, 5);
        face.Update();
        // Forward is object minus camera: (3, 4, 5) − (0, 0, −10) = (3, 4, 15), which points away
        // from the camera.
        Assert.Equal("(3.0, 4.0, 15.0)", face.transform.rotation.forward.ToString());
    }

    [Theory]
    [InlineData("Levels", TouchPhase.Moved, 10f, true)]
    [InlineData("Walls", TouchPhase.Moved, 10f, false)]
    [InlineData("Levels", TouchPhase.Began, 10f, false)]
    [InlineData("Levels", TouchPhase.Moved, 60f, false)]
    public void SwipeDragsOnlyMovingTouchesOverNearLevels(string tag, TouchPhase phase, float depth, bool moved)
    {
        SetMainCamera();
        // Collider.all is static, so colliders from earlier rows and tests would otherwise stay in
        // it.
        Collider.all.Clear();
        var level = Make<Collider>();
        level.gameObject.tag = tag;
        level.transform.position = new Vector3(2, 3, depth);
        var swipe = Make<Swipe>();
        swipe.@object = new GameObject();
        Input.touches = new[] { new Touch { position = new Vector2(2, 3), phase = phase } };
        swipe.Update();
        // Only the Levels tag with a Moved touch at depth 10 moves the target. Each other row
        // changes one of these and leaves it at the origin.
        Assert.Equal(moved ? "(2.0, 3.0, -0.5)" : "(0.0, 0.0, 0.0)", swipe.@object.transform.position.ToString());
    }

    [Fact]
    public void MusicLoopsItsClipAndIsKept()
    {
        var m = Make<music>();
        m.SoundClip = new AudioClip();
        m.Awake();
        var source = Assert.IsType<AudioSource>(m.gameObject.components[2]);
        Assert.False(source.playOnAwake);
        Assert.Equal(0.4f, source.volume);
        Assert.True(source.loop);
        Assert.Same(m.SoundClip, source.clip);
        Assert.True(source.isPlaying);
        Assert.Contains(m.gameObject, Object.kept);
        var again = Make<music>();
        again.Awake();
        // Only the first music object is kept, and a second one's Awake does not add its own.
        Assert.DoesNotContain(again.gameObject, Object.kept);
    }
}
